/*
 * Defines a migration item that reads one company's customer bank accounts from the source
 * database and labels the resulting columns. GetStatement supplies a query filtered by @COMPANYID.
 * Init names and positions the item. SetColumnCaptions attaches a display caption to each column,
 * keyed by the aliases the query selects.
 */
using Poseidon.Base.System;
using Poseidon.Libs.Client;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCustomerBankAccount")]
    public class sedfCustomerBankAccount: sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// A trader record holds up to two accounts, so the query unions one branch for
        /// BANKACCNUMBER1/BNKID1 and one for BANKACCNUMBER2/BNKID2. A customer with both accounts
        /// therefore yields two rows that share the same HEMIGRKEY.
        /// </summary>
        protected override string GetStatement()
        {
            // The bank code is a fixed prefix plus the bank ID zero-padded to three digits, e.g.
            // ID 7 gives STR '  7', then '007'. An account number is copied to HEIBAN only when it
            // has 27 characters and starts with GR; otherwise HEIBAN is null. Rows with a null or
            // empty account number are dropped, which also drops customers with no matching trader
            // row.
            return @"SELECT
	 CAST(CUA.ID AS VARCHAR(36)) AS HEMIGRKEY,
	 CUA.ABBREVIATION AS HECUSTOMERCODE,
	 CAST(BNK.ID AS VARCHAR(36)) AS HEBANKID,
	'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') HEBANKCODE,
	 BNK.[NAME]  AS HEBANKNAME,
	TRD.BANKACCNUMBER1 AS HEACCOUNTNUMBER	,
	(case when LEN(TRD.BANKACCNUMBER1)=27 and LEFT(TRD.BANKACCNUMBER1,2)='GR' then TRD.BANKACCNUMBER1 else null end) HEIBAN,
	CAST(NULL AS VARCHAR(36)) AS HEBKBRID
FROM 
    EliteUser.CUA CUA
    LEFT JOIN EliteUser.TRD TRD ON CUA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID1 = BNK.ID
WHERE 
	isnull(TRD.BANKACCNUMBER1,'')<>''
	AND CUA.COMID=@COMPANYID
UNION ALL
SELECT
	 CAST(CUA.ID AS VARCHAR(36)) AS HEMIGRKEY,
	CUA.ABBREVIATION AS HECUSTOMERCODE,
	CAST(BNK.ID AS VARCHAR(36)) AS  HEBANKID,
	'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') AS HEBANKCODE,
	BNK.[NAME] AS HEBANKNAME,
	TRD.BANKACCNUMBER2 AS HEACCOUNTNUMBER,	
	(case when LEN(TRD.BANKACCNUMBER2)=27 and LEFT(TRD.BANKACCNUMBER2,2)='GR' then TRD.BANKACCNUMBER2 else null end)  HEIBAN,
	CAST(NULL AS VARCHAR(36)) AS HEBKBRID
FROM 
    EliteUser.CUA CUA
    LEFT JOIN EliteUser.TRD TRD ON CUA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID2 = BNK.ID
WHERE 
	isnull(TRD.BANKACCNUMBER2,'')<>''
	AND CUA.COMID=@COMPANYID";
        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "CustomerBankAccount";
            Properties.Description = seResources.sCustomerBankAccount;
            Properties.AutoSize = true;
            // Fixed position of this item in the execution sequence relative to the other
            // migration items.
            Properties.ExecOrder = 103;
        }

        /// <summary>
        /// Ορίζει την αναγνώριση των στηλών
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Base captions come first. Each key below repeats an alias from GetStatement, one per
            // selected column, so renaming an alias there means renaming it here too.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            Properties.Captions.Add("HEBANKID", seCaptions.sBankid);
            Properties.Captions.Add("HEBANKCODE", seCaptions.sBankCode);
            Properties.Captions.Add("HEBANKNAME", seCaptions.sDescription);
            Properties.Captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
            Properties.Captions.Add("HEIBAN", seCaptions.sIban);
            Properties.Captions.Add("HEBKBRID", seCaptions.sBankBranchID);
        }
    }
}
