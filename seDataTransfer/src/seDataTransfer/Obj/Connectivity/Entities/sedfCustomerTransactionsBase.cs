/*
 * Defines the customer transactions entity for data transfer by overriding two hooks of
 * sedfEntityBase. Init sets a literal Name and a Description from seResources after the base
 * set-up has run. SetColumnCaptions also runs its base version first. It then fills one dictionary
 * from upper-case column names to seCaptions headings in two groups: transaction columns, then the
 * same 36 entry and line columns that sedfCustomerSettlementsEntriesBase captions. Finally it
 * hands the dictionary to Properties.Captions. Because both groups share one dictionary, a key
 * must not appear in both.
 */
using ActionHandlers = Poseidon.Libs.Base.ActionHandlers;
using Routine = Poseidon.Libs.Base.Routine;
using dbManager = Poseidon.Libs.Client.dbManager;
using sedfEntityBase = seDataTransfer.Obj.Connectivity.Base.sedfEntityBase<seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties>;
using iErrors = Hercules.Libs.Base.iErrors;
using sedfMasterProperties = seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties;
using sErrors = Hercules.Libs.Base.sErrors;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Data File For Customer Transactions .
    /// </summary>
    public class sedfCustomerTransactionsBase : sedfEntityBase
    {

        /// <summary>
        /// Calls the base first, so the Name and Description assigned next are the values left in
        /// Properties.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The Name is a fixed literal; only the Description is read from seResources.
            Properties.Name = "CustomerTransactions";

            Properties.Description = seResources.sCustomerTransactions;

        }

        /// <summary>
        /// Runs the base version before building the dictionary, so the assignment at the end takes
        /// the place of any Captions value set during the base call.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // setting the column captions

            var Captions = new System.Collections.Generic.Dictionary<string, string>();
            // Transaction columns come first. Keys are matched by the default ordinal,
            // case-sensitive comparer, so lookups need these exact spellings. Add throws
            // ArgumentException on a repeated key, which would end the whole method before
            // Captions is set.
            Captions.Add("HETRANSID", seCaptions.sTransID);
            Captions.Add("HETRANSDATE", seCaptions.sTransDate);
            // HECUSTOMERID uses sCstmID, while HEFINANCIALENTRIESHECSTMID in the second group uses
            // sCustomerid, so the two customer columns can show different headings.
            Captions.Add("HECUSTOMERID", seCaptions.sCstmID);
            Captions.Add("HETRANSKIND", seCaptions.sTransKind);
            Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Captions.Add("HEDUEDATE", seCaptions.sDueDate);
            Captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            Captions.Add("HETRANSCOMMENT1", seCaptions.sTransComment1);
            Captions.Add("HENETVALUE", seCaptions.sNetValue);
            Captions.Add("HEVATVALUE", seCaptions.sVatValue);
            Captions.Add("HEEXPVALUE", seCaptions.sOtherExpenses);
            Captions.Add("HECUSTBRANCH", seCaptions.sCstmBranch);            
            Captions.Add("HEFOREIGNCURCODE", seCaptions.sForeignCurCode);
            Captions.Add("HEFCURVALUE", seCaptions.sForeignCurVal);
            Captions.Add("HEFCURVATVAL", seCaptions.sForeignCurVatVal);
            Captions.Add("HEEXPENCEVAL", seCaptions.sOtherExpensesInForeignCur);
            Captions.Add("HEFCURCOVERVAL", seCaptions.sCoveredValInForeignCur);
            Captions.Add("HEDRAFTORIG", seCaptions.sDraftOrigin);
            Captions.Add("HEFROMFILE", seCaptions.sFromFile);
            // HEISPRINTED and HEDOCENTRIESHEISPRINTED in the second group are different keys with
            // the same sIsPrinted heading, so both columns display one label.
            Captions.Add("HEISPRINTED", seCaptions.sIsPrinted);
            Captions.Add("HEISGLUPDATED", seCaptions.sAccountingUpdate);
            Captions.Add("HEFLAGISNULL", seCaptions.sFlagIsNull);
            Captions.Add("HEDOCORIGIN", seCaptions.sDocOrigin);
            Captions.Add("HEINSDATE", seCaptions.sInsertDate);
            Captions.Add("HEUSERID", seCaptions.sUserID);
            Captions.Add("HEPAYMENTCODE", seCaptions.sDocPaymentCode);
            Captions.Add("HEDTIME", seCaptions.sDateTime);
            Captions.Add("HECTDIFFID", seCaptions.sDifferentID);
            Captions.Add("HECOVERVAL", seCaptions.sCoveredVal);
            Captions.Add("HEOPENITEMDATE", seCaptions.sOpenItemDate);
            Captions.Add("HEJOURNALNO", seCaptions.sNoJournal);
            Captions.Add("HEINVERTDAYS", seCaptions.sAgingDate);
            Captions.Add("HETEXTID", seCaptions.sTextid);
            Captions.Add("HESALDOCID", seCaptions.sSalesDocID);
            Captions.Add("HEORDDOCID", seCaptions.sSalesOrderDocID);
            Captions.Add("HEBANKNOTEID", seCaptions.sBankNoteID);
            Captions.Add("HECREDITFLAG", seCaptions.sCreditFlag);
            Captions.Add("HEDEBITFLAG", seCaptions.sDebitFlag);
            Captions.Add("HETURNOVERFLAG", seCaptions.sTurnoverFlag);
            Captions.Add("HECANCELEDFLAG", seCaptions.sCanceled);
            Captions.Add("HEISCANCELINGFLAG", seCaptions.sIsCanceling);
            Captions.Add("HEFLAGSET", seCaptions.sFlagsSet);
            Captions.Add("HEKEPYOVALUE", seCaptions.sKepyoValue);
            Captions.Add("HEKEYPOVAT", seCaptions.sKepyoVat);
            // The three points columns appear only in this list; sedfSupplierTransactionsBase has
            // no keys for them, so they get captions only here.
            Captions.Add("HEPOINTSEARNED", seCaptions.sPointsEarned);
            Captions.Add("HEPOINTSUSED", seCaptions.sPointsUsed);
            Captions.Add("HEPOINTSUSEDVALUE", seCaptions.sPointsUsedValue);
            Captions.Add("HETRANSCOMMENT2", seCaptions.sTransComment2);
            Captions.Add("HEPREVMOVEID", seCaptions.sPrevTransID);
            Captions.Add("HEPREVMOVEVALUE", seCaptions.sPrevTransValue);
            Captions.Add("HEKEPYOQTY", seCaptions.sKepyoQty);
            Captions.Add("HEKEPYOUSER", seCaptions.sKepyoUser);
            // Three keys end up with sCompBranchID: HECOMPBRANCHID here, plus HEDOCENTRIESHECMBRID
            // and HEFINANCIALENTRIESHECMBRID below.
            Captions.Add("HECOMPBRANCHID", seCaptions.sCompBranchID);

            // From here the keys and captions repeat those in sedfCustomerSettlementsEntriesBase
            // line for line. The two lists are separate copies, so a heading changed in one does
            // not change the other.
            Captions.Add("HEDOCENTRIESHEID", seCaptions.sID);
            Captions.Add("HEDOCENTRIESHECMBRID", seCaptions.sCompBranchID);
            Captions.Add("HEFINANCIALENTRIESHECMBRID", seCaptions.sCompBranchID);
            Captions.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
            Captions.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
            Captions.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
            Captions.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
            Captions.Add("HEDOCENTRIESHECREATIONUSRSID", seCaptions.sCreationUserID);
            Captions.Add("HEDOCENTRIESHEENTRYDATE", seCaptions.sEntryDate);
            Captions.Add("HEDOCENTRIESHEOFFICIALDATE", seCaptions.sOfficialDate);
            Captions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seCaptions.sOfficialDateTime);
            Captions.Add("HEDOCENTRIESHECREATIONDATE", seCaptions.sCreationDate);
            Captions.Add("HEFINANCIALENTRIESHECSTMID", seCaptions.sCustomerid);
            Captions.Add("HEFINANCIALENTRIESHECSBRID", seCaptions.sCsbrID);
            Captions.Add("HEFINANCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEENTITY", seCaptions.sExRateEntity);
            Captions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            Captions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            Captions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            Captions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            // HEFINANCIALENTRIESHEAGNTID and HEFENTLINESHEAGNTID are distinct keys that both show
            // the sAgntID heading.
            Captions.Add("HEFINANCIALENTRIESHEAGNTID", seCaptions.sAgntID);
            Captions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVtstID);
            Captions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            Captions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sDocSegment01);
            Captions.Add("HEDOCENTRIESHEBTOTALVAL", seCaptions.sDocTotalVal);
            Captions.Add("HEFENTLINESHELINENUM", seCaptions.sLineNum);
            Captions.Add("HEFENTLINESHETVALUE", seCaptions.sTValue);
            Captions.Add("HEFENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            Captions.Add("HEFENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            Captions.Add("HEFENTLINESHELINETYPE", seCaptions.sLineType);
            Captions.Add("HEFENTLINESHECRCRID", seCaptions.sCrCrID);
            Captions.Add("HEFENTLINESHECOBAID", seCaptions.sCoBaID);
            Captions.Add("HEFENTLINESHEJUSTIFICATION", seCaptions.sLineJustification);
            Captions.Add("HEFENTLINESHEAGNTID", seCaptions.sAgntID);
            Captions.Add("HEFENTLINESHEUSERDEFTEXT01", seCaptions.sUserdeftext01);

            // The dictionary holds 89 entries, 53 transaction columns plus 36 entry columns, and
            // is assigned whole; nothing here copies entries from an earlier Captions value.
            Properties.Captions = Captions;

        }
    }
}
