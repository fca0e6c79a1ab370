/*
 * Reads customer bank accounts from the Atlantis system as a "Hercules" migration item.
 * GetStatement supplies the SQL that reads them for one company. Init names the item and gives it
 * execution order 103. SetColumnCaptions maps the query's column aliases, upper-cased, to display
 * captions.
 */
using System.Collections.Generic;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{    
    [seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem(
        "Hercules",
        seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Atlantis,
        "sedfCustomerBankAccount"
        )]
    public class sedfCustomerBankAccount :
        seDataTransfer.Obj.Connectivity.Base.sedfEntityBase
        <seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // The inner join drops bank accounts whose customer row is missing, and the left join
            // keeps accounts with no matching bank, leaving Bankname null; the company filter
            // applies through the customer, so the query needs a @CompanyId parameter.
            return @"select 
                 cstmba.perid CstmID
                ,cstm.code CustomerCode
                ,cstm.[Name] CustomerName
                ,cstmba.bnkid BankID
                ,bank.[NAME] Bankname
                ,cstmba.id BankAccountID
                ,cstmba.accountnum  BankAccountNumber 
                ,cstmba.IBAN 
                ,cstmba.beneficiary
                  from custbankaccount cstmba
                  inner join customer cstm on cstm.id=cstmba.perid
                  left join bank on bank.codeid = cstmba.bnkid
                  where cstm.comid=@CompanyId";
        }

        public override void Init()
        {
            // Base setup runs first, so the assignments below come after whatever defaults it
            // sets.
            base.Init();
            Properties.Name = "CustomerBankAccount";
            Properties.Description = seResources.sCustomerBankAccount;
            Properties.AutoSize = true;
            Properties.ExecOrder = 103;
        }

        protected override void SetColumnCaptions()
        {
            // A new dictionary replaces any captions set earlier; Add throws on a repeated key, so
            // each alias may appear only once.
            Dictionary<string, string> caps = new Dictionary<string, string>();
            caps.Add("BENEFICIARY", seCaptions.sBeneficiary);
            caps.Add("BANKID", seCaptions.sBankid);
            caps.Add("CSTMID", seCaptions.sSupplierid);
            caps.Add("IBAN", seCaptions.sIban);
            caps.Add("CUSTOMERCODE", seCaptions.sCustomerCode);
            caps.Add("CUSTOMERNAME", seCaptions.sCustomerName);
            caps.Add("BANKNAME", seCaptions.sBankName);
            caps.Add("BANKACCOUNTID", seCaptions.sBankAccountID);
            caps.Add("BANKACCOUNTNUMBER", seCaptions.sBankAccountNumber);
            Properties.Captions = caps;
        }


    }
}
