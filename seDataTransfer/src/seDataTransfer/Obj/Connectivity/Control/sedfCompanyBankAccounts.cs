/*
 * Describes one company's bank accounts as a source entity. Init sets the entity's name,
 * description and a mapping on the account number column. GetStatement returns the SQL that reads
 * the accounts, and SetColumnCaptions pairs each column alias of that SQL with a display caption,
 * so caption keys and query aliases must stay identical.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCompanyBankAccounts")]
    public class sedfCompanyBankAccounts : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // AutoSize is turned off here, while the creditor bank account entity turns it on.
            this.Properties.AutoSize = false;
            this.Properties.Name = "CompanyBankAccounts";
            this.Properties.Description = seResources.sCompanyBankAccounts;
            // Both tuple items name HEACCOUNTNUMBER, the alias the query gives FUA.BANKACCNUMBER.
            this.Properties.EntityMapping = new Tuple<string, string>("HEACCOUNTNUMBER", "HEACCOUNTNUMBER");
        }

        /// <summary>
        /// Builds a fresh dictionary and replaces Captions without calling the base method, so no
        /// captions the base would add are kept.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> _captions = new Dictionary<string, string>();
            _captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            _captions.Add("HECODE", seCaptions.sCode);
            _captions.Add("HENAME", seCaptions.sName);
            _captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
            _captions.Add("HECMBRID", seCaptions.sCompBranchID);
            _captions.Add("HECURRID", seCaptions.sCurrencyID);
            _captions.Add("HEBANKID", seCaptions.sBankid);
            _captions.Add("HECMBRNAME", seCaptions.sCompBranchName);
            _captions.Add("HECURRNAME", seCaptions.sCurrencyName);
            _captions.Add("HEACCOUNTTYPE", seCaptions.sAccountType);
            _captions.Add("HEBANKNAME", seCaptions.sBankName);
            this.Properties.Captions = _captions;
        }
        protected override string GetStatement()
        {
            return @"
SELECT 
 FUA.ID AS HEMIGRKEY,
 FUA.ABBREVIATION AS HECODE,
 FUA.[NAME] AS HENAME,
 FUA.BANKACCNUM AS HEACCOUNTNUMBER,
 FUA.BRAID AS HECMBRID,
 BRA.[NAME] AS HECMBRNAME,
 FUA.CURID AS HECURRID,
 CUR.[NAME] AS HECURRNAME,
 CASE FUA.MEANING 
 WHEN 1 THEN  'ΜΕΤΡΗΤΩΝ'
 WHEN 2 THEN 'ΑΠAΙΤΗΣΕΩΝ ΑΠΟ ΠΙΣΤΩΤΙΚΕΣ ΚΑΡΤΕΣ'
 WHEN 3 THEN  'ΚΑΤΑΘΕΣΕΩΝ'
 WHEN 4 THEN  'ΟΨΕΩΣ'
 WHEN 5 THEN  'ΔΑΝΕΙΩΝ'
 WHEN 6 THEN  'ΛΟΙΠΟΙ ΛΟΓΑΡΙΑΣΜΟΙ ΤΑΜΕΙΟΥ'
 END AS HEACCOUNTTYPE,
 FUA.BNKID AS HEBANKID,
 BNK.[NAME] AS HEBANKNAME
FROM EliteUser.FUA FUA
LEFT JOIN EliteUser.BNK BNK ON FUA.BNKID = BNK.ID
LEFT JOIN EliteUser.BRA BRA ON FUA.BRAID = BRA.ID
LEFT JOIN EliteUser.CUR CUR ON FUA.CURID = CUR.ID
WHERE FUA.COMID=@COMPANYID";
        }
    }
}
