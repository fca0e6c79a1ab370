/*
 * Supplies the WinEra query for credit cards from PL_CreditCards and adds a caption for its single
 * account-prefix column on top of the base item's captions.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCreditCards")]
    public class sedfCreditCards: sedfCreditCardsBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HECODE
                                 ,HENAME
                                 ,HEACCPREFIX01
                           FROM PL_CreditCards";
        }

        protected override void SetColumnCaptions()
        {
            // The base captions run first, so the HEACCPREFIX01 entry extends them.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
        }
    }
}
