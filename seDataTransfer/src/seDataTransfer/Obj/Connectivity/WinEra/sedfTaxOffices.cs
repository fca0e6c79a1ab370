/*
 * Supplies the WinEra query for tax offices from PL_TaxOffices. It matches entities on code rather
 * than name and sets a WinEra-specific provider after the base initialisation.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTaxOffices")]
    public class sedfTaxOffices: sedfTaxOfficesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                           FROM PL_TaxOffices";
        }

        public override void Init()
        {
            base.Init();
            // The pair uses HECODE on both sides, where most other items here use HENAME.
            Properties.EntityMapping = new System.Tuple<string, string>("HECODE", "HECODE"); //Hercules
            // Called after base.Init, with a three-part provider string whose trailing comment
            // names its project.
            Properties.InitProvider("Hercules;heTaxOffices;TaxOffices.WinEra"); //Hercules.Obj.Data.csproj
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Only the migration key caption is added to the base captions.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        }
    }
}
