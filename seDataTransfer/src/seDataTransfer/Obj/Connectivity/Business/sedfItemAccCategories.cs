/*
 * Reads item ledger categories from I_ILedg together with their account prefixes and copies the
 * prefixes onto the target object. GetStatement pivots the I_LAcc rows into one column per kind.
 * MappingProperties, after the base mapping, reads those columns by alias and stores each under
 * its property name, so the aliases and the names read in MappingProperties must stay in step.
 */
using System.Data;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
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
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfItemAccCategories")]
    public class sedfItemAccCategories: sedfItemAccCategoriesBase
    {
        protected override string GetStatement()
        {
            // Each left join picks one kind of I_LAcc, so a ledger category with no row of that
            // kind still appears, with a null prefix. Two rows of the same kind for one category
            // would return the category more than once. HESALDISCACCPREFIX and HEPURDISCACCPREFIX
            // both come from kind 6.
            return
            @"SELECT
						iledg.IDILedg HEKEFID,
						iledg.Cd HECODE, 
						iledg.DSCR HEDESCR,
						k1.CdLedg HESALACCPREFIX,
						k2.CdLedg HEPURACCPREFIX,
						k4.CdLedg HEPURRETACCPREFIX,
						k5.CdLedg HESALRETACCPREFIX,
						k6.CdLedg HESALDISCACCPREFIX,
						k6.CdLedg HEPURDISCACCPREFIX,
						k8.CdLedg HEVATINPACCPREFIX,
						k9.CdLedg HEVATOUTACCPREFIX,
						k10.CdLedg HEACCPREFIX01, 
						k11.CdLedg HEACCPREFIX02,
						k12.CdLedg HEACCPREFIX03 
						from I_ILedg iledg 
						left join (
						select lacc.IDILedg, lacc.CdLedg 
						from I_LAcc lacc
						where 
						lacc.kind = 1
						) k1 on iledg.IDILedg = k1.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 2
						) k2 on iledg.IDILedg = k2.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 4
						) k4 on iledg.IDILedg = k4.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 5
						) k5 on iledg.IDILedg = k5.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 6
						) k6 on iledg.IDILedg = k6.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 8
						) k8 on iledg.IDILedg = k8.IDILedg
						left join (
						select lacc.IDILedg, lacc.CdLedg
						from I_LAcc lacc
						where
						lacc.kind = 9
						) k9 on iledg.IDILedg = k9.IDILedg
						left join (
							select lacc.IDILedg, lacc.CdLedg
							from I_LAcc lacc
							where
							lacc.kind = 10
						) k10 on iledg.IDILedg = k10.IDILedg
						left join (
							select lacc.IDILedg, lacc.CdLedg
							from I_LAcc lacc
							where
							lacc.kind = 11
						) k11 on iledg.IDILedg = k11.IDILedg
						left join (
							select lacc.IDILedg, lacc.CdLedg
							from I_LAcc lacc
							where
							lacc.kind = 12
						) k12 on iledg.IDILedg = k12.IDILedg";
        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // The base mapping runs first, and the prefix values are set on the same object
            // afterwards.
            base.MappingProperties(dtobejct, row);
            // Each value goes through poSys.ConvertToStringOrNull. The DataRow indexer throws if
            // an alias is missing from the query result, so renaming a column in GetStatement
            // requires changing the matching line here.
            dtobejct.SetValue("SalAccPrefix", poSys.ConvertToStringOrNull(row["HESALACCPREFIX"]));
            dtobejct.SetValue("PurAccPrefix", poSys.ConvertToStringOrNull(row["HEPURACCPREFIX"]));
            dtobejct.SetValue("PurRetAccPrefix", poSys.ConvertToStringOrNull(row["HEPURRETACCPREFIX"]));
            dtobejct.SetValue("SalRetAccPrefix", poSys.ConvertToStringOrNull(row["HESALRETACCPREFIX"]));
            dtobejct.SetValue("SalDiscAccPrefix", poSys.ConvertToStringOrNull(row["HESALDISCACCPREFIX"]));
            dtobejct.SetValue("PurDiscAccPrefix", poSys.ConvertToStringOrNull(row["HEPURDISCACCPREFIX"]));
            dtobejct.SetValue("VATInpAccPrefix", poSys.ConvertToStringOrNull(row["HEVATINPACCPREFIX"]));
            dtobejct.SetValue("VATOutAccPrefix", poSys.ConvertToStringOrNull(row["HEVATOUTACCPREFIX"]));
            // The three generic prefixes come from I_LAcc kinds 10, 11 and 12, in that order.
            dtobejct.SetValue("AccPrefix01", poSys.ConvertToStringOrNull(row["HEACCPREFIX01"]));
            dtobejct.SetValue("AccPrefix02", poSys.ConvertToStringOrNull(row["HEACCPREFIX02"]));
            dtobejct.SetValue("AccPrefix03", poSys.ConvertToStringOrNull(row["HEACCPREFIX03"]));
        }
    }
}
