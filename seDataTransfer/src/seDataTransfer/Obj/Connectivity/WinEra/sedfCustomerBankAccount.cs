/*
 * Defines the WinEra source for customer bank accounts: GetStatement reads all rows of
 * PL_CustomersBankAccount, Init names the entity and sets AutoSize and ExecOrder after the base
 * setup, and SetColumnCaptions adds one caption for each selected column.
 */
using Poseidon.Libs.Base.Attributes;
using Poseidon.Libs.Base.Enums;
using Poseidon.Libs.Db.Base;
using Poseidon.Libs.Db.Interfaces;
using Poseidon.Libs.Db.Models;
using Poseidon.Libs.Db.Services.Interfaces;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Reeb.SqlOM;
using Hercules.Obj.INF.DataObjects;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the class for the Hercules target and WinEra system type under a string equal to
    /// the class name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCustomerBankAccount")]
    public class sedfCustomerBankAccount : sedfEntityBase<sedfMasterProperties>
    {
        override protected string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HEACCOUNTNUMBER
                                 ,HEBANKID
                                 ,HEBKBRID
                                 ,HEACTIVE
                                 ,HEBENEFICIARY
                                 ,HEDEFAULT
                                 ,HEEBANKINGJUSTIF
                                 ,HEIBAN
                           FROM PL_CustomersBankAccount";
        }

        /// <summary>
        /// Assignments follow base.Init, so Name, Description, AutoSize and ExecOrder replace any
        /// values the base gave them.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "CustomerBankAccount";
            Properties.Description = seResources.sCustomerBankAccount;
            Properties.AutoSize = true;
            // ExecOrder is set to 103 here, unlike the composition documents source in this
            // folder, which leaves it at the base's value.
            Properties.ExecOrder = 103;
        }
        override protected void SetColumnCaptions()
        {
            base.SetColumnCaptions();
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
