/*
 * Reads one row per filled creditor bank account number of one company. The query unions a select
 * over BANKACCNUMBER1 with an otherwise identical select over BANKACCNUMBER2. Init names the
 * entity and sets AutoSize, and SetColumnCaptions adds a caption for each query alias to the
 * captions the base sets.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using System.Security.Cryptography;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCreditorBankAccount")]
    public class sedfCreditorBankAccount : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// UNION ALL keeps both rows when a creditor has both numbers, so HEMIGRKEY repeats. The
        /// WHERE clauses drop NULL and empty numbers, and both halves must keep the same column
        /// order and count.
        /// </summary>
        protected override string GetStatement()
        {
            // STR(BNK.ID,3) right-aligns the id in three characters and REPLACE turns the padding
            // spaces into zeros, so id 7 gives the prefix plus '007'. TrbaIBAN copies only a
            // 27-character number starting with 'GR', else NULL. ProleType is 103 for NATURE 1 and
            // 104 for any other value, NULL included.
            return @"SELECT 
	CAST(CDA.ID AS VARCHAR(36))  AS HEMIGRKEY
	,CDA.ABBREVIATION AS HECREDITORCODE
    ,CAST(BNK.ID AS VARCHAR(36)) AS HEBNKID
	,'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') BankCode
	,BNK.NAME BankDescription
	,TRD.BANKACCNUMBER1 TrbaBnkbNumber	
	,(case when LEN(TRD.BANKACCNUMBER1)=27 and LEFT(TRD.BANKACCNUMBER1,2)='GR' then TRD.BANKACCNUMBER1 else null end) TrbaIBAN
	,(case CDA.NATURE WHEN 1 THEN  103 ELSE 104 END) ProleType	
FROM 
	EliteUser.CDA CDA
	LEFT JOIN EliteUser.TRD TRD ON CDA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID2 = BNK.ID	
WHERE 
	isnull(TRD.BANKACCNUMBER1,'')<>''
	AND CDA.COMID=@COMPANYID
UNION ALL
SELECT 
	CAST(CDA.ID AS VARCHAR(36))  AS HEMIGRKEY
	,CDA.ABBREVIATION AS HECREDITORCODE
	 ,CAST(BNK.ID AS VARCHAR(36)) AS HEBNKID
	,'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') BankCode
	,BNK.NAME BankDescription
	,TRD.BANKACCNUMBER2 TrbaBnkbNumber	
	,(case when LEN(TRD.BANKACCNUMBER2)=27 and LEFT(TRD.BANKACCNUMBER2,2)='GR' then TRD.BANKACCNUMBER2 else null end) TrbaIBAN
	,(case CDA.NATURE WHEN 1 THEN  103 ELSE 104 END) ProleType	
FROM 
	EliteUser.CDA CDA
	LEFT JOIN EliteUser.TRD TRD ON CDA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID2 = BNK.ID	
WHERE 
	isnull(TRD.BANKACCNUMBER2,'')<>''
	AND CDA.COMID=@COMPANYID";
        }
        public override void Init()
        {
            base.Init();
            this.Properties.Name = "CreditorBankAccount";
            this.Properties.Description = seResources.sCreditorBankAccount;
            this.Properties.AutoSize = true;
        }
        /// <summary>
        /// Relies on the base call leaving Captions non-null; each added key must match an alias in
        /// GetStatement.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HECREDITORCODE", seCaptions.sCreditorCode);
            this.Properties.Captions.Add("HEBNKID", seCaptions.sBankid);
            this.Properties.Captions.Add("BankCode", seCaptions.sBankCode);
            this.Properties.Captions.Add("BankDescription", seCaptions.sDescription);
            this.Properties.Captions.Add("TrbaBnkbNumber", seCaptions.sBankNumber);
            this.Properties.Captions.Add("TrbaIBAN", seCaptions.sIban);
            this.Properties.Captions.Add("ProleType", seCaptions.sProleType);
        }
    }
}
