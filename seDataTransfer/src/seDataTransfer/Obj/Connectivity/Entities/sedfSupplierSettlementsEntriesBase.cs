/*
 * Defines the supplier settlement entries entity for data transfer by overriding two hooks of
 * sedfEntityBase. Init sets a literal Name and a Description from seResources. SetColumnCaptions
 * builds a map from upper-case column names to seCaptions headings and stores it in
 * Properties.Captions. Both overrides call their base version first, so what they assign to
 * Properties afterwards is what those members hold once they return.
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
    /// Data File For Supplier Settlements Entries .
    /// </summary>
    public class sedfSupplierSettlementsEntriesBase : sedfEntityBase
    {

        /// <summary>
        /// The base set-up must come first, so the Name and Description assigned afterwards take
        /// the place of anything it put there.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // A fixed literal; it does not vary with seResources, unlike the Description.
            Properties.Name = "SupplierSetlementsEntries";

            Properties.Description = seResources.sSupplierSettlements;

        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // setting the column captions
            var Captions = new System.Collections.Generic.Dictionary<string, string>();

            // Keys use the default ordinal, case-sensitive comparer, so column names must match in
            // exact case. Add throws ArgumentException if a key repeats, ending the method before
            // Captions is set.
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
            // These two supplier columns take the place of the customer ones in
            // sedfCustomerSettlementsEntriesBase. The other 34 keys and headings match that list,
            // and each list is kept as its own copy.
            Captions.Add("HEFINANCIALENTRIESHESPLRID", seCaptions.sSupplierid);
            Captions.Add("HEFINANCIALENTRIESHESPBRID", seCaptions.sSpbrID);
            Captions.Add("HEFINANCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            Captions.Add("HEFINANCIALENTRIESHEEXRATEENTITY", seCaptions.sExRateEntity);
            Captions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            Captions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            Captions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            Captions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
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

            // Handed over as one dictionary; nothing here copies entries from an earlier Captions
            // value, so an unlisted column gets no caption from this method.
            Properties.Captions = Captions;

        }
    }
}
