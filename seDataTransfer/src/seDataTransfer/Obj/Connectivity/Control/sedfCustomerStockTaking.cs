/*
 * Defines a migration item that reads one company's customer opening balances from the source
 * ledger and labels the resulting columns. GetStatement supplies the query filtered by @COMPANYID,
 * and SetColumnCaptions adds captions keyed by the query's aliases on top of those set by the base
 * class.
 */
using Poseidon.Base.System;
using Poseidon.Libs.Client;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCustomerStockTaking")]
    public class sedfCustomerStockTaking : seDataTransfer.Obj.Connectivity.Entities.sedfCustStockTakingBase
    {
        protected override string GetStatement()
        {
            // Takes only rows with FIPID 0 and a non-zero debit or credit, from the newest state-3
            // fiscal year of the company. Inner joins drop rows lacking a branch, customer or
            // currency, while the trader join may leave HECUSTOMERNAME null. Any non-zero debit
            // selects document code 9996, otherwise 9997, and zero amounts become NULL. For
            // example, debit 150 and credit 0 give code 9996, HEDEBIT 150 and HECREDIT NULL.
            // HEFIRSTINV is always 1.
            return @"SELECT   
  CTR.ENTRYDATE AS HEOFFICIALDATE,
  CASE WHEN ISNULL(CTR.DEBIT,0) <> 0  then 'ΜΑΠΟ-9996' else 'ΜΑΠΟ-9997' end AS HEDOCCODE,
  CUA.ID AS HECSTMID,
  BRA.ID AS HECMBRID,
  BRA.ABBREVIATION AS HECOMPANYBRANCHCODE,
  CUA.ABBREVIATION HECUSTOMERCODE,
  TRD.[NAME]  AS HECUSTOMERNAME,
  CASE WHEN ISNULL(CTR.DEBIT,0) = 0 THEN NULL ELSE CTR.DEBIT END  AS HEDEBIT,
  CASE WHEN ISNULL(CTR.CREDIT,0) = 0 THEN NULL ELSE CTR.CREDIT END AS HECREDIT,
  1 AS HEFIRSTINV,
  CTR.BASICRATE AS HEFenlExRate,
  CONVERT(VARCHAR(36),CUR.ID) AS HECURRID,
  CTR.DESCR AS HECOMMENTS
FROM	
	EliteUser.CTR CTR
	INNER JOIN EliteUser.FYE FYE ON CTR.FYEID = FYE.ID AND FYE.STATE=3
	INNER JOIN EliteUser.BRA BRA ON BRA.ID = CTR.BRAID
	INNER JOIN EliteUser.CUA CUA ON CTR.TRAID = CUA.ID
	INNER JOIN EliteUser.CUR CUR ON CUR.ID = CTR.CURID
	LEFT JOIN EliteUser.TRD TRD ON CUA.TRDID=TRD.ID
WHERE 
CTR.FIPID = 0 AND 
(ISNULL(CTR.DEBIT,0) <> 0 OR ISNULL(CTR.CREDIT,0) <> 0 ) AND 
CTR.COMID = @COMPANYID AND 
CTR.FYEID = (SELECT MAX(ID) FROM EliteUser.FYE FYE WHERE FYE.COMID=@COMPANYID AND FYE.STATE = 3)";
        }
        /// <summary>
        /// Ορίζει την αναγνώριση των στηλών
        /// </summary>

        protected override void SetColumnCaptions()
        {
            // Base captions come first; this method then adds captions only for the aliases listed
            // below and none for the other selected columns.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("HECSTMID", seCaptions.sCstmID);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECOMPANYBRANCHCODE", seCaptions.sCompBranchCode);
            Properties.Captions.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HEFIRSTINV", seCaptions.sFirtsInv);
            Properties.Captions.Add("HEFenlExRate", seCaptions.sFenlExRate);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
        }
    }
}
