/*
 * Reads customer transaction kinds from a Capital database as receipt documents, giving one row
 * per kind and company branch. The rows come from a SQL query that is built at run time. Init keys
 * the resulting entities on the combined kind-branch code.
 */
using System;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCustomerReceipts")]
    public class sedfCustomerReceipts : sedfCustomerReceiptsBase
    {
        // Inherits
        public override void Init()
        {
            base.Init();

            // Entities are matched on HENEWCODE rather than on the plain kind, so the same kind
            // used in two branches gives two records.
            Properties.EntityMapping = new Tuple<string, string>("HENEWCODE", "HECODE");
        }
        protected override string GetStatement()
        {
            // HENEWCODE joins kind and branch, so kind 12 in branch 3 gives "12-3". Each
            // one-character flag is read by 1-based position from ctFlags. Rows are kept only when
            // position 5 is '1' and positions 10, 11 and 12 are '0'. The outer EXISTS keeps only
            // kinds that appear in CTRN. ctCmpShop is read only when Db.ExistsInDB finds it;
            // otherwise every kind gets branch 0.
            return $@"select * from(
                            SELECT
							CAST(ctTransKind AS VARCHAR(3)) + '-' + CAST(CTR.compbranch AS VARCHAR(3)) AS HENEWCODE,
							ctTransKind AS HECUSTTRNKINDID,
							CAST(COALESCE(CTR.compbranch, 0) AS VARCHAR(3)) AS HEBRACODE,
							COALESCE(SubName, 'Έδρα') AS HECOMPBRANAME,
							ctDescr AS HEDESCR,
							1 AS HEISPAYMENT,
							0 AS HEPAYMENTDOCUMENTID,
							SUBSTRING(ctFlags, 2, 1) AS HEMOVEMAKE,
							SUBSTRING(ctFlags, 3, 1) AS HEREVFLAG,
							SUBSTRING(ctFlags, 4, 1) AS HEDEBITFLAG,
							SUBSTRING(ctFlags, 5, 1) AS HECREDITFLAG,
							SUBSTRING(ctFlags, 7, 1) AS HELASTORDERFLAG,
							SUBSTRING(ctFlags, 10, 1) AS HETURNOVER,
							SUBSTRING(ctFlags, 18, 1) AS HEISCANCELING,
							ctFlags AS HEFLAGS
						FROM CUSTTRNDESC
						LEFT JOIN (SELECT DISTINCT
						{(Db.ExistsInDB("CTRN", "ctCmpShop") ? "COALESCE(ctCmpShop, 0)" : "0")} AS compbranch,
						ctTransKind
						FROM CTRN
						WHERE ctVM1Origin IS NULL
						AND ctVM2Origin IS NULL) CTR
							ON CUSTTRNDESC.CTtRANSKIND = CTR.CTtRANSKIND
						LEFT JOIN SUBSIDS
							ON CTR.compbranch = SUBSIDS.SubFileIdNo
						WHERE SUBSTRING(CUSTTRNDESC.ctFlags, 5, 1) = '1'
						AND SUBSTRING(CUSTTRNDESC.ctFlags, 10, 1) = '0'
						AND SUBSTRING(CUSTTRNDESC.ctFlags, 11, 1) = '0'
						AND SUBSTRING(CUSTTRNDESC.ctFlags, 12, 1) = '0')  cstmtrans where exists (select  ctTransKind from ctrn where ctrn.ctTranskind=cstmtrans.HECUSTTRNKINDID)";
        }
        protected override void SetNormalizedColumns()
        {
            // Inherits
            base.SetNormalizedColumns();
        }
    }
}
