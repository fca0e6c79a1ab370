/*
 * Supplies the query that turns F_Sts statuses into bank note status rows with three 0/1 flags,
 * for sedfBankNoteStatusesBase.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfBankNoteStatuses")]
    public class sedfBankNoteStatuses : sedfBankNoteStatusesBase
    {
        protected override string GetStatement()
        {
            // HEFIRSTBNNTMOVE is 1 when any F_MvTp row with stl 3 or 4 uses the status. The group
            // by keeps one row per status, so the left join cannot repeat it. HEPENDING marks sts
            // 1 and HELASTBNNTMOVE marks sts 16.
            return
            @"select 
							sts.IDSts HEBANKNOTESTATUSESID, 
							sts.cd HECODE, 
							sts.Dscr HENAME,
							case when mvtp.idsts is not null then 1 else 0 end HEFIRSTBNNTMOVE,
							case when sts.sts = 1 then 1 else 0 end HEPENDING,
							case when sts.sts = 16 then 1 else 0 end HELASTBNNTMOVE
							from F_Sts sts
							left join (select mvtp.idsts from F_MvTp mvtp where mvtp.stl in (3,4) group by mvtp.idsts) mvtp on sts.IDSts = mvtp.IDSts";
        }
    }
}
