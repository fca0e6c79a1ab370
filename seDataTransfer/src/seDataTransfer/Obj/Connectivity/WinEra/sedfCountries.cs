/*
 * Reads countries from PL_Countries for the WinEra source and maps each row's name and code onto
 * the target data object. Init pairs HENAME with HENAME and forces the mapping mode.
 */
using System.Data;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCountries")]
    public class sedfCountries : sedfCountriesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEISOSYMBOL
                                 ,HEISOSYMBOL3
                           FROM PL_Countries";
        }

        public override void Init()
        {
            // The two assignments below follow base.Init, so they override any EntityMapping or
            // MapMode the base set.
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME"); //Hercules
            Properties.MapMode = MappingMode.Force;
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Only HENAME and HECODE are copied here; HEMIGRKEY and both ISO symbol columns are
            // selected but not set by this method.
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
