/*
 * Reads the nonzero entries of the CDT table for one company from its FYE row with the highest ID
 * among those in STATE 3. It keeps only rows with FIPID 0 whose CDA row has NATURE 2. Init names
 * the entity, and SetColumnCaptions adds a caption for each query alias on top of the base
 * captions.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCreditorStockTaking")]
    public class sedfCreditorStockTaking : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// The INNER JOINs drop entries whose branch, CDA or currency row is missing, while TRD is
        /// a LEFT JOIN, so a missing row gives a NULL name. If the company has no FYE in STATE 3,
        /// the subquery yields NULL and no row matches.
        /// </summary>
        protected override string GetStatement()
        {
            // HEDOCCODE follows the debit: DEBIT 50 gives 'ΜΑΠΟ-9998', and DEBIT 0 or NULL with
            // CREDIT 50 gives 'ΜΑΠΟ-9999'. Zero amounts become NULL so only the used side is
            // filled, and HEFIRSTINV is 1 on every row.
            return @"SELECT   
  CDT.ENTRYDATE AS  HEOPENITEMDATE,
  CASE WHEN ISNULL(CDT.DEBIT,0) <> 0  then 'ΜΑΠΟ-9998' else 'ΜΑΠΟ-9999' end AS HEDOCCODE,
  CAST(BRA.ID AS VARCHAR(36)) AS  HECMBRID,
  BRA.ABBREVIATION AS HECOMPANYBRANCHCODE,
  CAST(CDA.ID AS VARCHAR(36)) AS HECRDRID,
  CDA.ABBREVIATION HECREDITORCODE,
  TRD.[NAME]  AS HECREDITORNAME,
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
(CDT.COMID = @COMPANYID ) AND 
CDT.FYEID = (SELECT MAX(ID) FROM EliteUser.FYE FYE WHERE FYE.COMID=@COMPANYID AND FYE.STATE = 3 ) AND CDA.NATURE=2";
        }
        /// <summary>
        /// AutoSize is not set here, so it keeps whatever base.Init leaves.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.Properties.Name = "CreditorStockTaking";
            this.Properties.Description = seResources.sCreditorStockTaking;
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            this.Properties.Captions.Add("HEOPENITEMDATE", seCaptions.sOpenItemDate);
            this.Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            this.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            this.Properties.Captions.Add("HECOMPANYBRANCHCODE", seCaptions.sCompBranchCode);
            this.Properties.Captions.Add("HECRDRID", seCaptions.sCrdrID);
            this.Properties.Captions.Add("HECREDITORCODE", seCaptions.sCreditorCode);
            this.Properties.Captions.Add("HECREDITORNAME", seCaptions.sCreditorName);
            this.Properties.Captions.Add("HEDEBIT", seCaptions.sDebit);
            this.Properties.Captions.Add("HECREDIT", seCaptions.sCredit);
            this.Properties.Captions.Add("HEFIRSTINV", seCaptions.sFirtsInv);
            this.Properties.Captions.Add("HEFenlExRate", seCaptions.sFenlExRate);
            this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
        }
    }
}
