/*
 * Supplies the WinEra query for VAT classes from PL_VatClasses, including the VAT percent, and
 * adds captions for the migration key and percent after the base captions.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfVatClasses")]
    public class sedfVatClasses: sedfVatClassesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEVATPERCENT
                           FROM PL_VatClasses";
        }
        protected override void SetColumnCaptions()
        {
            // The base captions are built first, and these two entries are added after them.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEVATPERCENT", seCaptions.sVatPerc);
        }
    }
}
