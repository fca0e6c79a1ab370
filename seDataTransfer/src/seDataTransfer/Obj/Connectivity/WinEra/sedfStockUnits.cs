/*
 * Reads stock units for the WinEra source from PL_StockUnits and copies each row's name and code
 * onto the target object.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using System.Data;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfStockUnits")]
    public class sedfStockUnits: sedfStockUnitBase
    {
        protected override string GetStatement()
        {
            // HENAME is aliased to HEMESUNITNAME, and MappingProperties reads it under that alias,
            // so renaming one requires renaming the other.
            return @"SELECT HECODE
                                 ,HENAME HEMESUNITNAME
                                 ,HEABBREVIATION
                           FROM PL_StockUnits";
        }

        /// <summary>
        /// HEABBREVIATION is selected but is not written to the object by this method.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HEMESUNITNAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
        }


    }
}
