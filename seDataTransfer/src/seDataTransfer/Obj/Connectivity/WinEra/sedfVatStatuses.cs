/*
 * Supplies the WinEra query for VAT statuses from PL_VatStatuses and adds the migration key
 * caption after the base captions.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfVatStatuses")]
    public class sedfVatStatuses: sedfVatStatusesBase
    {
        protected override string GetStatement()
        {
            // HEVATSTATUS is selected alongside key, code and name; this class neither captions
            // nor maps it.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEVATSTATUS                                 
                           FROM PL_VatStatuses";
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        }
    }
}
