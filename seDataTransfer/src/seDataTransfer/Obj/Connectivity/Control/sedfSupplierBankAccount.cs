/*
 * Lists supplier bank accounts for a company. Each supplier can give up to two rows, one for each
 * account slot on its linked TRD record: number 1 with bank 1, and number 2 with bank 2. Init
 * names and describes the item. SetColumnCaptions labels each output column.
 */
using Hercules.Obj.INF.DataObjects.MasterData;
using Hercules.Obj.INF.DataObjects.StDb;
using Hercules.Obj.INF.DataObjects.Stocks;
using Hercules.Obj.INF.DataObjects.Sys;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfSupplierBankAccount")]
    public class sedfSupplierBankAccount : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
		{
			// The WHERE test also removes suppliers with no TRD match, because the LEFT JOIN
			// leaves the number null and isnull turns it into ''. The bank code pads the ID to
			// width 3 with zeros, so ID 7 becomes '  7', then '007', and a prefix is added in
			// front. HEIBAN copies the account number only when it is 27 characters long and
			// starts with 'GR'; otherwise it is null. HEBKBRID is always null, cast to VARCHAR(36)
			// so that the column gets a type.
			return @"SELECT
	CAST(SUA.ID AS VARCHAR(36)) AS HEMIGRKEY,
	SUA.ABBREVIATION AS HESUPPLIERCODE,
	CAST(BNK.ID AS VARCHAR(36)) AS HEBANKID,
	'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') HEBANKCODE,
	BNK.[NAME] AS HEBANKNAME,
	TRD.BANKACCNUMBER1 HEACCOUNTNUMBER,	
	(case when LEN(TRD.BANKACCNUMBER1)=27 and LEFT(TRD.BANKACCNUMBER1,2)='GR' then TRD.BANKACCNUMBER1 else null end) AS HEIBAN,
	CAST(NULL AS VARCHAR(36)) AS HEBKBRID
FROM 
    EliteUser.SUA SUA
    LEFT JOIN EliteUser.TRD TRD ON SUA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID1 = BNK.ID
WHERE 
	isnull(TRD.BANKACCNUMBER1,'')<>''
	AND SUA.COMID=@COMPANYID
UNION ALL
SELECT
	CAST(SUA.ID AS VARCHAR(36)) AS HEMIGRKEY,
	SUA.ABBREVIATION AS HESUPPLIERCODE,
	CAST(BNK.ID AS VARCHAR(36)) AS HEBANKID,
	'Μ-' + REPLACE(STR(BNK.ID, 3), SPACE(1), '0') HEBANKCODE,
	BNK.NAME  AS HEBANKNAME,
	TRD.BANKACCNUMBER2 HEACCOUNTNUMBER,
	(case when LEN(TRD.BANKACCNUMBER2)=27 and LEFT(TRD.BANKACCNUMBER2,2)='GR' then TRD.BANKACCNUMBER2 else null end) AS HEIBAN,
	CAST(NULL AS VARCHAR(36)) AS HEBKBRID
FROM 
    EliteUser.SUA SUA
    LEFT JOIN EliteUser.TRD TRD ON SUA.TRDID=TRD.ID
    LEFT JOIN EliteUser.BNK BNK ON TRD.BNKID2 = BNK.ID
WHERE 
	isnull(TRD.BANKACCNUMBER2,'')<>''
	AND SUA.COMID=@COMPANYID";
		}

		public override void Init()
		{
			// The base setup runs first, so the name, description and AutoSize set here replace
			// any defaults it set.
			base.Init();
			Properties.Name = "SupplierBankAccount";
			Properties.Description = seResources.sSupplierBankAccount;
			Properties.AutoSize = true;
		}

		protected override void SetColumnCaptions()
		{
			// These captions are added after the base ones and cover every column in the query.
			base.SetColumnCaptions();
			Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			Properties.Captions.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
			Properties.Captions.Add("HEBANKID", seCaptions.sBankid);
			Properties.Captions.Add("HEBANKCODE", seCaptions.sBankCode);
			Properties.Captions.Add("HEBANKNAME", seCaptions.sBankName);
			Properties.Captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
			Properties.Captions.Add("HEIBAN", seCaptions.sIban);
			Properties.Captions.Add("HEBKBRID", seCaptions.sBankBranchID);
		}
	}
}
