/*
 * Builds the SQL that reads supplier transaction rows from the PTRN table under HE-prefixed
 * aliases, and lists the aliased text columns to normalize. Optional PTRN columns are probed with
 * Db.ExistsInDB and swapped for a literal when absent, so the query fits schemas with or without
 * them. Rows are limited to those that are not cancelled, not cancelling and dated on or before
 * the :dateTo parameter. SetNormalizedColumns keeps the base class entries and adds aliases from
 * this query.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Base.Framework;
using Reeb.SqlOM;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// Registers the class as the Capital-system migration item for supplier transactions.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSupplierTransactions")]
    public class sedfSupplierTransactions : sedfSupplierTransactionsBase
    {
        protected override string GetStatement()
        {
            // Placeholders {0} to {8} each occur once and are filled by the Replace chain below.
            // The fallback literal differs per column: a missing ptFiller2 gives "0 AS
            // HEOLDFLAGS", while a missing ptCreditFlag gives "'' AS HECREDITFLAG". ptGLUpdated
            // takes its alias without AS, which SQL accepts.
            return @"SELECT
							ptFileId AS HETRANSID,
							ptDate AS HETRANSDATE,
							pFileId AS HESUPPLIERID,
							ptTransKind AS HETRANSKIND,
							ptDoc AS HEDOCCODE,
							ptDueDate AS HEDUEDATE,
							ptrseller AS HESALESMANID,
							ptComment AS HELINECOMMENT,
							ptNetValue AS HENETVAL,
							ptVATValue AS HEVATVAL,
							ptExpValue AS HEEXPVAL,
							ptSubsCoder AS HESUPBRANCHCODE,
							ptForCncy AS HEFOREIGNCURID,
							ptFCNetVal AS HEFORCURNETVAL,
							ptFCFPAVal AS HEFORCURVATVAL,
							ptFCExpVal AS HEFORCUREXPVAL,
							ptFCCovered AS HEFORCURCOVER,
							ptDraftOrig AS HEDRAFTORIG,
							ptFromFile AS HEFROMFILE,
							ptPrinted AS HEISPRINTED,
							ptGLUpdated HEISGLUPDATED,
							{0} AS HEOLDFLAGS,
							ptDocOrigin AS HEDOCORIGIN,
							ptInsDate AS HEINSDATE,
							ptUserId AS HEUSERID,
							ptPayMode AS HEPAYMENTCODE,
							ptTime AS HEDTIME,
							ptDiffId AS HECTDIFFID,
							ptCovered AS HECOVERVAL,
							ptOpenItem AS HEOPENITEMDATE,
							ptJrnLNo AS HEJOURNALNO,
							ptTransInventDays AS HEINVERTDAYS,
							ptTextHandle AS HETEXTID,
							ptBM1Origin AS HEBUYDOCID,
							ptBM2Origin AS HEBUYORDID,
							ptNemOrigin AS HEBANKNOTEID,
							{1} AS HECREDITFLAG,
							{2} AS HEDEBITFLAG,
							{3} AS HETURNOVERFLAG,
							ptCancelledFlag AS HECANCELEDFLAG,
							ptCancelFlag AS HEISCANCELINGFLAG,
							{4} AS HEFLAGSET,
							ptKepyoValue AS HEKEPYOVALUE,
							{5} AS HEKEYPOVAT,
							ptComment2 AS HETRANSCOMMENT2,
							ptPrevUseInvPos AS HEPREVMOVEID,
							ptPrevUseValue AS HEPREVMOVEVALUE,
							{6} AS HEKEPYOQTY,
							{7} AS HEKEPYOUSER,
							{8} AS HECOMPBRANCHID
						FROM PTRN
						WHERE PTRN.ptCancelledFlag = 0 AND PTRN.ptCancelFlag = 0 AND PTRN.ptDate <= :dateTo"
                .Replace("{0}", Db.ExistsInDB("PTRN", "ptFiller2") ? "PTRN.ptFiller2" : "0")
                .Replace("{1}", Db.ExistsInDB("PTRN", "ptCreditFlag") ? "PTRN.ptCreditFlag" : "''")
                .Replace("{2}", Db.ExistsInDB("PTRN", "ptDebitFlag") ? "PTRN.ptDebitFlag" : "''")
                .Replace("{3}", Db.ExistsInDB("PTRN", "ptSalesFlag") ? "PTRN.ptSalesFlag" : "''")
                .Replace("{4}", Db.ExistsInDB("PTRN", "FlagsSet") ? "PTRN.FlagsSet" : "''")
                .Replace("{5}", Db.ExistsInDB("PTRN", "ptKepyoVAT") ? "PTRN.ptKepyoVAT" : "0")
                .Replace("{6}", Db.ExistsInDB("PTRN", "ptKepyoQty") ? "PTRN.ptKepyoQty" : "''")
                .Replace("{7}", Db.ExistsInDB("PTRN", "ptKepyoUser") ? "PTRN.ptKepyoUser" : "''")
                .Replace("{8}", Db.ExistsInDB("PTRN", "ptCmpShop") ? "PTRN.ptCmpShop" : "''");
        }

        protected override void SetNormalizedColumns()
        {
            // Called before the additions so the base class entries are kept alongside them.
            base.SetNormalizedColumns();

            // These names must match aliases in GetStatement, such as HELINECOMMENT and
            // HESUPBRANCHCODE, rather than PTRN column names.
            Properties.NormalizeColumns.Add("HEDOCCODE");
            Properties.NormalizeColumns.Add("HELINECOMMENT");
            Properties.NormalizeColumns.Add("HESUPBRANCHCODE");
            Properties.NormalizeColumns.Add("HEFOREIGNCURID");
            Properties.NormalizeColumns.Add("HEPAYMENTCODE");
            Properties.NormalizeColumns.Add("HETRANSCOMMENT2");
        }
    }
}
