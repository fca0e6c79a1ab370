/*
 * Supplies the query that turns F_ChkKind rows into bank note category rows for
 * sedfBankNoteCategBase. It translates kind, bill type and party categories into target codes and
 * pulls up to three ledger prefixes.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfBankNoteCateg")]
    public class sedfBankNoteCateg : sedfBankNoteCategBase
    {
        protected override string GetStatement()
        {
            // HEKIND is 0 or 1, taken from a text match on the description. Bill type 1 or 2
            // becomes a type name. IDPblshr and IDPoss keep 0 to 3 and 5, map 4 to 6 and 9 to 7,
            // and any other code (6, for example) gives null. The three ledger prefixes come from
            // F_ChkKindAcc kinds 0, 1 and 2; more than one row of the same kind for a category
            // would return that category more than once.
            return
            @"select 
							ck.IDChkKind HENEMKINDID, 
							ck.cd HECODE, 
							ck.Dscr HENAME,
							case 
								when ck.Dscr like '%εισπρ%' then 0 
								when ck.Dscr like '%πληρ%' then 1 
								else null /*null should not happen*/ 
							end HEKIND,
							case ck.IDBilltp 
								when 1 then 'Επιταγή' 
								when 2 then 'Γραμμάτιο' 
							end HEBANKNOTETYPESNAME /*from this, you can find HEBANKNOTETYPES.HEID for HEBNNTID*/,
							case ck.IDPblshr 
								when 0 then 0 
								when 1 then 1 
								when 2 then 2 
								when 3 then 3 
								when 4 then 6 
								when 5 then 5 
								when 9 then 7 
							end HEDRAWERCAT,
							case ck.IDPoss 
								when 0 then 0 
								when 1 then 1 
								when 2 then 2 
								when 3 then 3 
								when 4 then 6 
								when 5 then 5 
								when 9 then 7 
							end HEPAYEECAT,
							ckacc1.CdLedg HEACCPREFIX01, 
							ckacc2.CdLedg HEACCPREFIX02, 
							ckacc3.CdLedg HEACCPREFIX03
						from F_ChkKind ck
						left join (select c.IDChkKind, c.CdLedg from F_ChkKindAcc c where c.kind = 0) ckacc1 on ck.IDChkKind = ckacc1.IDChkKind
						left join (select c.IDChkKind, c.CdLedg from F_ChkKindAcc c where c.kind = 1) ckacc2 on ck.IDChkKind = ckacc2.IDChkKind
						left join (select c.IDChkKind, c.CdLedg from F_ChkKindAcc c where c.kind = 2) ckacc3 on ck.IDChkKind = ckacc3.IDChkKind";
        }
    }
}
