/*
 * Migration item that reads rows from PL_SuppliersBankAccount, gives the item a name, description
 * and execution order, and adds a caption for each of the nine selected columns. Init and
 * SetColumnCaptions each call the base version first. The assignments here therefore override
 * values the base set, and the captions are added after whatever the base added.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSupplierBankAccount")]
    public class sedfSupplierBankAccount : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            return
                "SELECT HEMIGRKEY\r\n                                 ,HEACCOUNTNUMBER\r\n                                 ,HEBANKID\r\n                                 ,HEBKBRID\r\n                                 ,HEACTIVE\r\n                                 ,HEBENEFICIARY\r\n                                 ,HEDEFAULT\r\n                                 ,HEEBANKINGJUSTIF\r\n                                 ,HEIBAN\r\n                           FROM PL_SuppliersBankAccount";
        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "SupplierBankAccount";
            Properties.Description = seResources.sSupplierBankAccount;
            Properties.AutoSize = true;
            // 102 is a fixed execution order. Of the items shown, only this one sets ExecOrder;
            // the rest keep what their base Init gives.
            Properties.ExecOrder = 102;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Every column of the SELECT above gets one caption, keyed by its exact column name,
            // in the same order.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
            Properties.Captions.Add("HEBANKID", seCaptions.sBankid);
            Properties.Captions.Add("HEBKBRID", seCaptions.sBankBranchID);
            Properties.Captions.Add("HEACTIVE", seCaptions.sActive);
            Properties.Captions.Add("HEBENEFICIARY", seCaptions.sBeneficiary);
            Properties.Captions.Add("HEDEFAULT", seCaptions.sDefault);
            Properties.Captions.Add("HEEBANKINGJUSTIF", seCaptions.sBankingJustif);
            Properties.Captions.Add("HEIBAN", seCaptions.sIban);
        }
    }
}
