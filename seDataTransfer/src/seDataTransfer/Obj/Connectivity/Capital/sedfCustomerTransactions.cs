/*
 * Builds the SQL that reads customer transaction rows from the CTRN table and renames each column
 * to an HE-prefixed alias. It also marks which of those aliased text columns join the normalize
 * list. GetStatement adapts the query to the connected schema: it probes columns that may be
 * absent with Db.ExistsInDB and puts a literal in their place when they are missing, so the same
 * query runs on databases with or without them. Only rows that are neither cancelled nor
 * cancelling, and dated on or before the :dateTo parameter, are selected. SetNormalizedColumns
 * extends the base class list with aliases from this query.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Base.Framework;
using Reeb.SqlOM;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// Registers the class as a migration item for the Capital system type under the given names.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCustomerTransactions")]
    public class sedfCustomerTransactions : sedfCustomerTransactionsBase
    {
        protected override string GetStatement()
        {
            // Placeholders {0} to {7} each occur once and are filled by the chained Replace calls
            // below. The inserted text holds no braces, so the order of the replacements does not
            // change the result. For example, when CTRN has no ctKepyoVAT column, {4} becomes 0
            // and the line reads "0 AS HEKEYPOVAT"; a missing ctCreditFlag yields "'' AS
            // HECREDITFLAG".
            return @"SELECT
							ctFileId AS HETRANSID,
							ctDate AS HETRANSDATE,
							cFileId AS HECUSTOMERID,
							ctTransKind AS HETRANSKIND,
							ctDoc AS HEDOCCODE,
							ctDueDate AS HEDUEDATE,
							ctSalesman AS HESALESMANID,
							ctComment AS HETRANSCOMMENT1,
							ctNetValue AS HENETVALUE,
							ctVATValue AS HEVATVALUE,
							ctExpValue AS HEEXPVALUE,
							ctSubsCoder AS HECUSTBRANCH,
							ctForCncy AS HEFOREIGNCURCODE,
							ctFCNetVal AS HEFCURVALUE,
							ctFCFPAVal AS HEFCURVATVAL,
							ctFCExpVal AS HEEXPENCEVAL,
							ctFCCovered AS HEFCURCOVERVAL,
							ctDraftOrig AS HEDRAFTORIG,
							ctFromFile AS HEFROMFILE,
							ctPrinted AS HEISPRINTED,
							ctGLUpdated AS HEISGLUPDATED,
							ctFlagNull AS HEFLAGISNULL,
							ctDocOrigin AS HEDOCORIGIN,
							ctInsDate AS HEINSDATE,
							ctUserId AS HEUSERID,
							ctPayMode AS HEPAYMENTCODE,
							ctTime AS HEDTIME,
							ctDiffId AS HECTDIFFID,
							ctCovered AS HECOVERVAL,
							ctOpenItem AS HEOPENITEMDATE,
							ctJrnLNo AS HEJOURNALNO,
							ctTransInventDays AS HEINVERTDAYS,
							ctTextHandle AS HETEXTID,
							ctVM1Origin AS HESALDOCID,
							ctVM2Origin AS HEORDDOCID,
							ctNemOrigin AS HEBANKNOTEID,
							{0} AS HECREDITFLAG,
							{1} AS HEDEBITFLAG,
							{2} AS HETURNOVERFLAG,
							ctCancelledFlag AS HECANCELEDFLAG,
							ctCancelFlag AS HEISCANCELINGFLAG,
							{3} AS HEFLAGSET,
							ctKepyoValue AS HEKEPYOVALUE,
							{4} AS HEKEYPOVAT,
							ctPointsEarned AS HEPOINTSEARNED,
							ctPointsUsed AS HEPOINTSUSED,
							ctPointsUsedValue AS HEPOINTSUSEDVALUE,
							ctComment2 AS HETRANSCOMMENT2,
							ctPrevUsePos AS HEPREVMOVEID,
							ctPrevUseValue AS HEPREVMOVEVALUE,
							{5} AS HEKEPYOQTY,
							{6} AS HEKEPYOUSER,
							{7} AS HECOMPBRANCHID
						FROM CTRN
						WHERE CTRN.ctCancelledFlag = 0 AND CTRN.ctCancelFlag = 0 AND CTRN.ctDate <= :dateTo"
                .Replace("{0}", Db.ExistsInDB("CTRN", "ctCreditFlag") ? "CTRN.ctCreditFlag" : "''")
                .Replace("{1}", Db.ExistsInDB("CTRN", "ctDebitFlag") ? "CTRN.ctDebitFlag" : "''")
                .Replace("{2}", Db.ExistsInDB("CTRN", "ctSalesFlag") ? "CTRN.ctSalesFlag" : "''")
                .Replace("{3}", Db.ExistsInDB("CTRN", "FlagsSet") ? "CTRN.FlagsSet" : "''")
                .Replace("{4}", Db.ExistsInDB("CTRN", "ctKepyoVAT") ? "CTRN.ctKepyoVAT" : "0")
                .Replace("{5}", Db.ExistsInDB("CTRN", "ctKepyoQty") ? "CTRN.ctKepyoQty" : "0")
                .Replace("{6}", Db.ExistsInDB("CTRN", "ctKepyoUser") ? "CTRN.ctKepyoUser" : "0")
                .Replace("{7}", Db.ExistsInDB("CTRN", "ctCmpShop") ? "CTRN.ctCmpShop" : "0");
        }

        protected override void SetNormalizedColumns()
        {
            // Runs first so the base class entries stay in the list next to the ones added here.
            base.SetNormalizedColumns();

            // Names here must match the aliases in GetStatement, not the CTRN column names.
            Properties.NormalizeColumns.Add("HEDOCCODE");
            Properties.NormalizeColumns.Add("HETRANSCOMMENT1");
            Properties.NormalizeColumns.Add("HECUSTBRANCH");
            Properties.NormalizeColumns.Add("HEFOREIGNCURCODE");
            Properties.NormalizeColumns.Add("HEPAYMENTCODE");
            Properties.NormalizeColumns.Add("HETRANSCOMMENT2");
        }
    }
}
