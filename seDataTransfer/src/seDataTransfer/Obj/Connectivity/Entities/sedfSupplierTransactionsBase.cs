/*
 * Defines the supplier transactions entity for data transfer by overriding two hooks of
 * sedfEntityBase. Init sets a literal Name and a Description from seResources after base set-up.
 * SetColumnCaptions runs its base version, then fills one dictionary from upper-case column names
 * to seCaptions headings in two groups: supplier transaction columns, then entry and line columns.
 * It assigns the dictionary to Properties.Captions. Since both groups share one dictionary, no key
 * may appear in both, or twice in one.
 */
using System.Collections.Generic;

using ActionHandlers = Poseidon.Libs.Base.ActionHandlers;
using Conversions = Poseidon.Libs.Base.Conversions;
using dbManager = Poseidon.Libs.Client.dbManager;
using Reeb.SqlOM;
using Routine = Poseidon.Libs.Base.Routine;
using sError = Hercules.Libs.Base.sErrors;
using sedfEntityBase = seDataTransfer.Obj.Connectivity.Base.sedfEntityBase<seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties>;
using sedfMasterProperties = seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties;
using sErrors = Hercules.Libs.Base.sErrors;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Data File For Supplier Transactions .
    /// </summary>
    public class sedfSupplierTransactionsBase : sedfEntityBase
    {

        /// <summary>
        /// The base runs first, so the Name and Description set below are the ones left in
        /// Properties.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // A fixed literal, unaffected by seResources; only the Description comes from
            // resources.
            Properties.Name = "SupplierTransactions";

            Properties.Description = seResources.sSupplierTransactions;

        }

        /// <summary>
        /// Calls the base before building anything, so the final assignment takes the place of
        /// whatever Captions value that call set.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // setting the column captions

            var Captions = new System.Collections.Generic.Dictionary<string, string>();
            // Many columns here are spelled differently from their customer counterparts, such as
            // HENETVAL against HENETVALUE and HEFORCURNETVAL against HEFCURVALUE, so captions are
            // keyed per entity and do not carry over. Add throws ArgumentException on a repeated
            // key, and matching is ordinal and case-sensitive.
            Captions.Add("HETRANSID", seCaptions.sTransID);
            Captions.Add("HETRANSDATE", seCaptions.sTransDate);
            // HESUPPLIERID and HEFINANCIALENTRIESHESPLRID below both map to sSplrID, so the two
            // supplier columns share one heading.
            Captions.Add("HESUPPLIERID", seCaptions.sSplrID);
            Captions.Add("HETRANSKIND", seCaptions.sTransKind);
            Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Captions.Add("HEDUEDATE", seCaptions.sDueDate);
            Captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            Captions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            Captions.Add("HENETVAL", seCaptions.sNetValue);
            Captions.Add("HEVATVAL", seCaptions.sVatValue);
            Captions.Add("HEEXPVAL", seCaptions.sOtherExpenses);
            Captions.Add("HESUPBRANCHCODE", seCaptions.sSplrBranchCode);
            Captions.Add("HEFOREIGNCURID", seCaptions.sForeignCurID);
            Captions.Add("HEFORCURNETVAL", seCaptions.sForeignCurNetVal);
            Captions.Add("HEFORCURVATVAL", seCaptions.sForeignCurVatVal);
            Captions.Add("HEFORCUREXPVAL", seCaptions.sOtherExpensesInForeignCur);
            Captions.Add("HEFORCURCOVER", seCaptions.sCoveredValInForeignCur);
            Captions.Add("HEDRAFTORIG", seCaptions.sDraftOrigin);
            Captions.Add("HEFROMFILE", seCaptions.sFromFile);
            Captions.Add("HEISPRINTED", seCaptions.sIsPrinted);
            Captions.Add("HEISGLUPDATED", seCaptions.sAccountingUpdate);
            // HEOLDFLAGS stands where the customer list has HEFLAGISNULL, and this list has no
            // points columns.
            Captions.Add("HEOLDFLAGS", seCaptions.sOldFlags);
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
            // HEBUYDOCID and HEBUYORDID take the places of HESALDOCID and HEORDDOCID in the
            // customer list, with purchase document captions.
            Captions.Add("HEBUYDOCID", seCaptions.sPurchasesDocID);
            Captions.Add("HEBUYORDID", seCaptions.sPurchasesOrderDocID);
            Captions.Add("HEBANKNOTEID", seCaptions.sBankNoteID);
            Captions.Add("HECREDITFLAG", seCaptions.sCreditFlag);
            Captions.Add("HEDEBITFLAG", seCaptions.sDebitFlag);
            Captions.Add("HETURNOVERFLAG", seCaptions.sTurnoverFlag);
            Captions.Add("HECANCELEDFLAG", seCaptions.sCanceled);
            Captions.Add("HEISCANCELINGFLAG", seCaptions.sIsCanceling);
            Captions.Add("HEFLAGSET", seCaptions.sFlagsSet);
            Captions.Add("HEKEPYOVALUE", seCaptions.sKepyoValue);
            Captions.Add("HEKEYPOVAT", seCaptions.sKepyoVat);
            Captions.Add("HETRANSCOMMENT2", seCaptions.sTransComment2);
            Captions.Add("HEPREVMOVEID", seCaptions.sPrevTransID);
            Captions.Add("HEPREVMOVEVALUE", seCaptions.sPrevTransValue);
            Captions.Add("HEKEPYOQTY", seCaptions.sKepyoQty);
            Captions.Add("HEKEPYOUSER", seCaptions.sKepyoUser);
            // Together with HEDOCENTRIESHECMBRID and HEFINANCIALENTRIESHECMBRID below, three keys
            // show the sCompBranchID heading.
            Captions.Add("HECOMPBRANCHID", seCaptions.sCompBranchID);

            // This group holds 33 keys. It matches the second group of
            // sedfCustomerTransactionsBase with supplier IDs in place of customer ones, but has no
            // HEFINANCIALENTRIESHEAGNTID, HEFENTLINESHECRCRID or HEFENTLINESHEAGNTID entry, so
            // those columns get no caption here.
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
            Captions.Add("HEFINANCIALENTRIESHESPLRID", seCaptions.sSplrID);
            // HEFINANCIALENTRIESHESPBRID gets sSplrBranch here but sSpbrID in
            // sedfSupplierSettlementsEntriesBase. HEFINANCIALENTRIESHESPLRID gets sSplrID here but
            // sSupplierid there, so the same column can show different headings in the two
            // entities.
            Captions.Add("HEFINANCIALENTRIESHESPBRID", seCaptions.sSplrBranch);
            Captions.Add("HEFINANCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEENTITY", seCaptions.sExRateEntity);
            Captions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            Captions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            Captions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            Captions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            Captions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVtstID);
            Captions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            Captions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sDocSegment01);
            Captions.Add("HEDOCENTRIESHEBTOTALVAL", seCaptions.sDocTotalVal);
            Captions.Add("HEFENTLINESHELINENUM", seCaptions.sLineNum);
            Captions.Add("HEFENTLINESHETVALUE", seCaptions.sTValue);
            Captions.Add("HEFENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            Captions.Add("HEFENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            Captions.Add("HEFENTLINESHELINETYPE", seCaptions.sLineType);
            Captions.Add("HEFENTLINESHECOBAID", seCaptions.sCoBaID);
            Captions.Add("HEFENTLINESHEJUSTIFICATION", seCaptions.sLineJustification);
            Captions.Add("HEFENTLINESHEUSERDEFTEXT01", seCaptions.sUserdeftext01);

            // The dictionary holds 83 entries, 50 transaction columns plus 33 entry columns, and
            // is assigned whole; nothing here copies entries from an earlier Captions value.
            Properties.Captions = Captions;

        }
    }
}
