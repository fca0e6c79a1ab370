/*
 * Exports a company's opening debtor balances as one row per ledger line of the latest fiscal year
 * in state 3, for accounts whose NATURE is 1. GetStatement supplies the SQL text, and the
 * @COMPANYID parameter in it must be bound by the caller. Init names the item, and
 * SetColumnCaptions labels each column the query returns.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
  [Obj.Connectivity.Base.sedfMigrationItem("Hercules", Obj.Connectivity.Base.sedfSystemType.Control, "sedfDebtorStockTaking")]
  public class sedfDebtorStockTaking : Obj.Connectivity.Base.sedfEntityBase<Obj.Connectivity.Base.sedfMasterProperties>
  {
    protected override string GetStatement()
    {
      // The fiscal year is taken as the highest FYE ID in state 3 for the company. Only rows with
      // FIPID 0 and a non-zero debit or credit are kept, and rows where both are NULL drop out as
      // well. A zero amount is returned as NULL. Example: DEBIT 150 and CREDIT 0 give HEDOCCODE
      // ending 9998, HEDEBIT 150 and HECREDIT NULL. The inner joins drop lines with no matching
      // branch, account or currency. The trader join is a left join, so HEDEBTORNAME can be NULL.
      return @"SELECT   
  CDT.ENTRYDATE AS HEOPENITEMDATE,
  CASE WHEN ISNULL(CDT.DEBIT,0) <> 0  then 'ΜΑΠΟ-9998' else 'ΜΑΠΟ-9999' end AS HEDOCCODE,
  CAST( BRA.ID AS VARCHAR(36)) AS HECMBRID,
  BRA.ABBREVIATION AS HECOMPANYBRANCHCODE,
  CAST (CDA.ID AS VARCHAR(36)) AS HEDBTRID,
  CDA.ABBREVIATION HEDEBTORCODE,
  TRD.[NAME]  AS HEDEBTORNAME,
  CASE WHEN ISNULL(CDT.DEBIT,0) = 0 THEN NULL ELSE CDT.DEBIT END AS HEDEBIT,
  CASE WHEN ISNULL(CDT.CREDIT,0) = 0 THEN NULL ELSE CDT.CREDIT END AS HECREDIT,
  1 AS HEFIRSTINV,
  CDT.BASICRATE AS HEFenlExRate,
  CONVERT(VARCHAR(36),CUR.ID) AS HECURRID,
  CDT.DESCR AS HECOMMENTS
FROM	
	EliteUser.CDT CDT
	INNER JOIN EliteUser.FYE FYE ON CDT.FYEID = FYE.ID AND FYE.STATE=3
	INNER JOIN EliteUser.BRA BRA ON BRA.ID = CDT.BRAID
	INNER JOIN EliteUser.CDA CDA ON CDT.TRAID = CDA.ID
	INNER JOIN EliteUser.CUR CUR ON CUR.ID = CDT.CURID
	LEFT JOIN EliteUser.TRD TRD ON CDA.TRDID=TRD.ID
WHERE 
CDT.FIPID = 0 AND 
(CDT.DEBIT<>0  OR CDT.CREDIT <>0 ) AND 
CDT.COMID= @COMPANYID  AND 
CDT.FYEID = (SELECT MAX(ID) FROM EliteUser.FYE FYE WHERE FYE.COMID=@COMPANYID AND FYE.STATE = 3 ) AND
CDA.NATURE=1";
    }

    public override void Init()
    {
      base.Init();
      // These are assigned after base.Init returns, so they replace any Name or Description the
      // base set.
      Properties.Name = "DebtorStockTaking";
      Properties.Description = seResources.sDebtorStockTaking;
    }

    protected override void SetColumnCaptions()
    {
      // Each key must match a query alias exactly, including the mixed-case HEFenlExRate.
      base.SetColumnCaptions();
      Properties.Captions.Add("HEOPENITEMDATE", seCaptions.sOpenItemDate);
      Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
      Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
      Properties.Captions.Add("HECOMPANYBRANCHCODE", seCaptions.sCompBranchCode);
      Properties.Captions.Add("HEDBTRID", seCaptions.sDbtrID);
      Properties.Captions.Add("HEDEBTORCODE", seCaptions.sDebtorCode);
      Properties.Captions.Add("HEDEBTORNAME", seCaptions.sDebtorName);
      Properties.Captions.Add("HEDEBIT", seCaptions.sDebit);
      Properties.Captions.Add("HECREDIT", seCaptions.sCredit);
      Properties.Captions.Add("HEFIRSTINV", seCaptions.sFirtsInv);
      Properties.Captions.Add("HEFenlExRate", seCaptions.sFenlExRate);
      Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
      Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
    }
  }

}
