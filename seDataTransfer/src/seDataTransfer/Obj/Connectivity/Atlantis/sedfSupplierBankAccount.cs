/*
 * Exports the bank accounts held by one company's suppliers, with the supplier's code and name and
 * the bank's name. GetStatement supplies the SQL. Init gives the item a fixed name, a description,
 * auto-sizing and an ExecOrder value. SetColumnCaptions builds the whole caption map from scratch
 * instead of extending a base one.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Client;
using Reeb.Libs.Base;
using Reeb.SqlOM.Core;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItemAttribute("Hercules", sedfSystemType.Atlantis, "sedfSupplierBankAccount")]
    public class sedfSupplierBankAccount : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // The inner join on supplier drops accounts whose perid matches no supplier, and the
            // company filter is applied through that supplier. The left join on bank keeps
            // accounts whose bnkid matches no bank code; for those, Bankname is null.
            return @"select 
                 splrba.perid SplrID
                ,supplier.code Suppliercode
                ,supplier.[name] Suppliername
                ,splrba.id  BankAccountID
                ,splrba.bnkid BankID
                ,bank.[NAME] Bankname
                ,splrba.accountnum BankAccountNumber 
                ,splrba.iban
                ,splrba.beneficiary
                  from suppbankaccount splrba
                  inner join supplier  on supplier.id=splrba.perid
                  left join bank on bank.codeid = splrba.bnkid
                 where  supplier.comid=@CompanyId";
        }

        public override void Init()
        {
            base.Init();

            this.Properties.Name = "SupplierBankAccount";
            this.Properties.Description = seResources.sSupplierBankAccount;
            this.Properties.AutoSize = true;
            this.Properties.ExecOrder = 102;
        }

        protected override void SetColumnCaptions()
        {
            // A fresh map replaces Properties.Captions wholesale, so nothing the base put there
            // survives. Keys are the upper-cased column aliases (alias SplrID becomes SPLRID), and
            // Dictionary.Add throws on a repeated key.
            var t = new Dictionary<string, string>();

            t.Add("BANKACCOUNTID", seCaptions.sBankAccountID);
            t.Add("BANKID", seCaptions.sBankid);
            t.Add("IBAN", seCaptions.sIban);
            t.Add("SPLRID", seCaptions.sSupplierid);
            t.Add("SUPPLIERCODE", seCaptions.sSupplierCode);
            t.Add("SUPPLIERNAME", seCaptions.sSuppliername);
            t.Add("BANKNAME", seCaptions.sBankName);
            t.Add("BENEFICIARY", seCaptions.sBeneficiary);
            t.Add("BANKACCOUNTNUMBER", seCaptions.sBankAccountNumber);

            this.Properties.Captions = t;
        }
    }
}
