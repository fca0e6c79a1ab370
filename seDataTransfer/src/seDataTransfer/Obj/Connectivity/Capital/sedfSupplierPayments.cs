/*
 * Reads supplier transaction kinds from a Capital database as payment documents, giving one row
 * per kind and company branch. The query has the same shape as the customer receipts query but
 * uses the supplier tables SUPLTRNDESCR and pTRN. Init keys the entities on the combined
 * kind-branch code.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSupplierPayments")]
    public class sedfSupplierPayments : sedfSupplierPaymentsBase
    {
        // Inherits
        public override void Init()
        {
            base.Init();

            // The kind-branch code, not the kind alone, identifies each entity. A kind used in
            // branches 0 and 2 therefore yields two separate records.
            Properties.EntityMapping = new Tuple<string, string>("HENEWCODE", "HECODE");
        }
        protected override string GetStatement()
        {
            // Rows need flag position 4 in ptTrFlags to be '1' and positions 10 to 12 to be '0'.
            // HEISPAYMENT is 0 and HEPAYMENTDOCUMENTID is an empty string. The branch name column
            // is HEBRANAME, and HEBRACODE is not coalesced. ptCmpShop is read only when
            // Db.ExistsInDB finds it in pTRN; otherwise every kind gets branch 0. The outer EXISTS
            // keeps only kinds found in pTRN.
            return $@"SELECT * FROM (
                            SELECT
							CAST(ptTransKind AS VARCHAR(3)) + '-' + CAST(PTR.compbranch AS VARCHAR(3)) AS HENEWCODE,
							ptTransKind AS HECUSTTRNKINDID,
							CAST(PTR.compbranch AS VARCHAR(3)) AS HEBRACODE,
							COALESCE(SubName, 'Έδρα') AS HEBRANAME,
							ptDescr AS HEDESCR,
							0 AS HEISPAYMENT,
							'' AS HEPAYMENTDOCUMENTID,
							SUBSTRING(ptTrFlags, 2, 1) AS HEMOVEMAKE,
							SUBSTRING(ptTrFlags, 3, 1) AS HEREVFLAG,
							SUBSTRING(ptTrFlags, 4, 1) AS HEDEBITFLAG,
							SUBSTRING(ptTrFlags, 5, 1) AS HECREDITFLAG,
							SUBSTRING(ptTrFlags, 7, 1) AS HELASTORDERFLAG,
							SUBSTRING(ptTrFlags, 10, 1) AS HETURNOVER,
							SUBSTRING(ptTrFlags, 18, 1) AS HEISCANCELING,
							ptTRFlags AS HEFLAGS
						FROM SUPLTRNDESCR
						LEFT JOIN (SELECT DISTINCT
						{(Db.ExistsInDB("pTRN", "ptCmpShop") ? "COALESCE(ptCmpShop, 0)" : "0")} AS compbranch,
						ptTransKind
						FROM pTRN
						WHERE ptBM1Origin IS NULL
						AND ptBM2Origin IS NULL) ptR
							ON SUPLTRNDESCR.pttRANSKIND = ptR.pttRANSKIND
						LEFT JOIN SUBSIDS
							ON PTR.compbranch = SUBSIDS.SubFileIdNo
						WHERE SUBSTRING(SUPLTRNDESCR.ptTrFlags, 4, 1) = '1'
						AND SUBSTRING(SUPLTRNDESCR.ptTrFlags, 10, 1) = '0'
						AND SUBSTRING(SUPLTRNDESCR.ptTrFlags, 11, 1) = '0'
						AND SUBSTRING(SUPLTRNDESCR.ptTrFlags, 12, 1) = '0') SUPLTRANST where exists (select  ptTransKind from ptrn where ptrn.ptTranskind=SUPLTRANST.HECUSTTRNKINDID)";
        }
        protected override void SetNormalizedColumns()
        {
            // Inherits
            base.SetNormalizedColumns();
        }
    }
}
