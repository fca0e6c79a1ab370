/*
 * Sets up the purchases entity. Init runs the base setup, then fixes the entity's name string and
 * takes its description from a resource. SetColumnCaptions runs the base step, then builds a fresh
 * map from 233 upper-case column names to display captions and assigns it to Properties.Captions
 * in one step. The keys fall into several families: short HE-prefixed names, 40 numbered VAT value
 * columns, 40 numbered branch VAT value columns, and longer names starting HEDOCENTRIES,
 * HECOMMERCIALENTRIES, HECENTLINES or HEDENT. Several captions repeat under different keys, which
 * is allowed because only keys must be unique.
 */
#region

using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Base;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// The generic argument makes Properties an sedfMasterProperties, whose Name, Description and
    /// Captions are set below.
    /// </summary>
    public class sedfPurchasesEntriesBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Calling base.Init first lets the base setup finish before Name and Description are
        /// written, so any values the base puts in those properties are replaced rather than
        /// replacing these.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Name is a literal string, while Description is read from seResources, so only
            // Description follows a change to that resource value.
            Properties.Name = "PurchasesEntries";
            Properties.Description = seResources.sPurchasesEntries;
        }

        /// <summary>
        /// Rebuilds the caption map from scratch on every call. The final assignment replaces
        /// anything the base step left in Properties.Captions rather than merging with it, so every
        /// caption this entity needs must be added to this dictionary.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // The default comparer matches keys ordinally and case-sensitively, so a lookup by
            // "heDocumentId" would not find "HEDOCUMENTID". Dictionary also does not promise
            // enumeration in insertion order, so the order of the Add calls carries no meaning.
            Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

            // Each key must be distinct, because Add throws ArgumentException on a repeat. That
            // aborts the method before the map is assigned, and the previous captions stay in
            // place. Captions, by contrast, may repeat across keys.
            columnCaptions.Add("HEDOCUMENTID", seCaptions.sDocID);
            columnCaptions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            columnCaptions.Add("HESUPPLIERID", seCaptions.sSplrID);
            columnCaptions.Add("HEDOCCODE", seCaptions.sDocCode);
            columnCaptions.Add("HETRANSKIND", seCaptions.sTransKind);
            columnCaptions.Add("HETRNUMSID", seCaptions.sDocSeriesPosition);
            columnCaptions.Add("HEDELIVADRESS", seCaptions.sDeliveryAddress);
            columnCaptions.Add("HEDUEDATE", seCaptions.sDueDate);
            columnCaptions.Add("HESALESMANID", seCaptions.sSalesmanid);
            columnCaptions.Add("HEPAYMENTCODE", seCaptions.sPaymentCode);
            columnCaptions.Add("HEDELIVERYCODE", seCaptions.sDeliveryCode);
            columnCaptions.Add("HEPRINTED", seCaptions.sPrinted);
            columnCaptions.Add("HESTATUS", seCaptions.sStatus);
            columnCaptions.Add("HERELDOC", seCaptions.sRelcode);
            columnCaptions.Add("HESUPBRANCH", seCaptions.sSplrBranch);
            columnCaptions.Add("HEFOREIGNCURCODE", seCaptions.sForeignCurCode);
            columnCaptions.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            columnCaptions.Add("HEDOCCOMMENT", seCaptions.sComment);
            columnCaptions.Add("HEDOCGROSSVAL", seCaptions.sDocGrossVal);
            columnCaptions.Add("HEDOCDISCPRC", seCaptions.sDocDiscPerc);
            columnCaptions.Add("HEDOCDISCVAL", seCaptions.sDocDiscVal);
            columnCaptions.Add("HEDOCNETVAL", seCaptions.sDocNetVal);
            // The two expense slots each use a separate kind caption and value caption, not a
            // shared template.
            columnCaptions.Add("HEDOCEXPKIND1", seCaptions.sDocExpKind1);
            columnCaptions.Add("HEDOCEXPVAL1", seCaptions.sDocExpVal1);
            columnCaptions.Add("HEDOCEXPKIND2", seCaptions.sDocExpKind2);
            columnCaptions.Add("HEDOCEXPVAL2", seCaptions.sDocExpVal2);
            columnCaptions.Add("HEDOCVATVAL", seCaptions.sDocVatVal);
            columnCaptions.Add("HEDOCTOTALVAL", seCaptions.sDocTotalVal);
            columnCaptions.Add("HEDOCCOSTVAL", seCaptions.sDocCostVal);
            columnCaptions.Add("HEDOCSLSMANCOMMISION", seCaptions.sSlmnCommission);
            columnCaptions.Add("HEDOCCOVERED", seCaptions.sDocCovered);
            // Unlike the VAT blocks further down, the five payment-code columns each have their
            // own caption property, sDocPayCode1 to sDocPayCode5, rather than a formatted
            // template.
            columnCaptions.Add("HEDOCPAYCODE1", seCaptions.sDocPayCode1);
            columnCaptions.Add("HEDOCPAYCODE2", seCaptions.sDocPayCode2);
            columnCaptions.Add("HEDOCPAYCODE3", seCaptions.sDocPayCode3);
            columnCaptions.Add("HEDOCPAYCODE4", seCaptions.sDocPayCode4);
            columnCaptions.Add("HEDOCPAYCODE5", seCaptions.sDocPayCode5);
            columnCaptions.Add("HEDOCVATSTAT", seCaptions.sDocVatStatus);
            columnCaptions.Add("HEDOCTRANSPORTPURPOSE", seCaptions.sTransportPurpose);
            columnCaptions.Add("HEDOCWAREHOUSEID", seCaptions.sWarehouseID);
            columnCaptions.Add("HEDOCEXRATE", seCaptions.sVatRate);
            columnCaptions.Add("HECOUNTRYCODE", seCaptions.sCountrycode);
            columnCaptions.Add("HEINTRASTATTRANSNATURE", seCaptions.sTransactionNatureCode);
            columnCaptions.Add("HEDOCSHIPMETHOD", seCaptions.sShippingMethod);
            columnCaptions.Add("HEDOCTEXTCOMMENT", seCaptions.sTextComment);
            columnCaptions.Add("HEINSERTDATE", seCaptions.sInsertDate);
            columnCaptions.Add("HEUSERID", seCaptions.sUserID);
            columnCaptions.Add("HESENDTOCUSID", seCaptions.sSendToID);
            columnCaptions.Add("HEDOCDATETIME", seCaptions.sDateTime);
            columnCaptions.Add("HEDOCFROMFILEFLAG", seCaptions.sFromFile);
            columnCaptions.Add("HEFROMDOCID", seCaptions.sFromDocID);
            columnCaptions.Add("HEDOCTOFILEFLAG", seCaptions.sToFile);
            columnCaptions.Add("HEDOCTOFILEID", seCaptions.sDocToFileID);
            columnCaptions.Add("HEINTRASTATEXP", seCaptions.sChargesDomestic);
            columnCaptions.Add("HEFROMDOCTRANFORMDATE", seCaptions.sFromDocTransformDate);
            columnCaptions.Add("HETODOCTRANSFORMDATE", seCaptions.sToDocTransformDate);
            columnCaptions.Add("HEINTRASTATDATE", seCaptions.sDateDomestic);
            columnCaptions.Add("HEGLUPDATED", seCaptions.sAccountingUpdate);
            columnCaptions.Add("HEDOCEDISENT", seCaptions.sEDISent);
            columnCaptions.Add("HEDOCEDICODE", seCaptions.sEDICode);
            columnCaptions.Add("HETOTEISFORAVAL", seCaptions.sTotValOfContributions);
            columnCaptions.Add("HEVEHICLECODE", seCaptions.sVehicleCode);
            columnCaptions.Add("HEDOCTOTWEIGHT", seCaptions.sDocTotalWeight);
            columnCaptions.Add("HEDOCWEIGHTTARE", seCaptions.sTare);
            columnCaptions.Add("HEDOCRECEIVABLE", seCaptions.sDocReceivable);
            columnCaptions.Add("HEDOCCREDITFLAG", seCaptions.sCreditFlag);
            columnCaptions.Add("HEDOCDEBITFLAG", seCaptions.sDebitFlag);
            columnCaptions.Add("HEDOCBUYFLAG", seCaptions.sPurchasesFlag);
            columnCaptions.Add("HEDOCFLAGSET", seCaptions.sFlagsSet);
            columnCaptions.Add("HETEXTID", seCaptions.sTextid);
            columnCaptions.Add("HEPOINTSPODE", seCaptions.sPointsMode);
            columnCaptions.Add("HEDOCHAINFIRST", seCaptions.sFirstDocChain);
            columnCaptions.Add("HEDOCCHAINCOUNT", seCaptions.sDocChainCount);
            columnCaptions.Add("HEDOCTAXCARD", seCaptions.sTaxCard);
            columnCaptions.Add("HENOFPALAWID", seCaptions.sNoVatLawsID);
            columnCaptions.Add("HEDOCINTRASTATTRTYPE", seCaptions.sTransTypeDomestic);
            columnCaptions.Add("HEDOCSENTTOBRANCH", seCaptions.sDocSentToBranch);
            columnCaptions.Add("HEFYTASTATUS", seCaptions.sPesticidesStatus);
            columnCaptions.Add("HEDOCTRAFM", seCaptions.sTIN);
            columnCaptions.Add("HEDETAILFILE", seCaptions.sDetailFile);
            // The forty numbered VAT value columns share one caption template. string.Format
            // replaces {0} in seCaptions.sVatVal with the column's index as text, so with a
            // template of the form "VAT {0}", HEDOCVATVL7 gets "VAT 7". Only one argument is
            // passed, so string.Format throws if the template is null or refers to {1} or higher.
            // A template with no placeholder gives all forty keys the same caption.
            columnCaptions.Add("HEDOCVATVL1", string.Format(seCaptions.sVatVal, 1.ToString()));
            columnCaptions.Add("HEDOCVATVL2", string.Format(seCaptions.sVatVal, 2.ToString()));
            columnCaptions.Add("HEDOCVATVL3", string.Format(seCaptions.sVatVal, 3.ToString()));
            columnCaptions.Add("HEDOCVATVL4", string.Format(seCaptions.sVatVal, 4.ToString()));
            columnCaptions.Add("HEDOCVATVL5", string.Format(seCaptions.sVatVal, 5.ToString()));
            columnCaptions.Add("HEDOCVATVL6", string.Format(seCaptions.sVatVal, 6.ToString()));
            columnCaptions.Add("HEDOCVATVL7", string.Format(seCaptions.sVatVal, 7.ToString()));
            columnCaptions.Add("HEDOCVATVL8", string.Format(seCaptions.sVatVal, 8.ToString()));
            columnCaptions.Add("HEDOCVATVL9", string.Format(seCaptions.sVatVal, 9.ToString()));
            // The number inside the key and the number passed to string.Format are written
            // separately, so a renumbered column needs both changed together, as with HEDOCVATVL10
            // and 10 here.
            columnCaptions.Add("HEDOCVATVL10", string.Format(seCaptions.sVatVal, 10.ToString()));
            columnCaptions.Add("HEDOCVATVL11", string.Format(seCaptions.sVatVal, 11.ToString()));
            columnCaptions.Add("HEDOCVATVL12", string.Format(seCaptions.sVatVal, 12.ToString()));
            columnCaptions.Add("HEDOCVATVL13", string.Format(seCaptions.sVatVal, 13.ToString()));
            columnCaptions.Add("HEDOCVATVL14", string.Format(seCaptions.sVatVal, 14.ToString()));
            columnCaptions.Add("HEDOCVATVL15", string.Format(seCaptions.sVatVal, 15.ToString()));
            columnCaptions.Add("HEDOCVATVL16", string.Format(seCaptions.sVatVal, 16.ToString()));
            columnCaptions.Add("HEDOCVATVL17", string.Format(seCaptions.sVatVal, 17.ToString()));
            columnCaptions.Add("HEDOCVATVL18", string.Format(seCaptions.sVatVal, 18.ToString()));
            columnCaptions.Add("HEDOCVATVL19", string.Format(seCaptions.sVatVal, 19.ToString()));
            columnCaptions.Add("HEDOCVATVL20", string.Format(seCaptions.sVatVal, 20.ToString()));
            columnCaptions.Add("HEDOCVATVL21", string.Format(seCaptions.sVatVal, 21.ToString()));
            columnCaptions.Add("HEDOCVATVL22", string.Format(seCaptions.sVatVal, 22.ToString()));
            columnCaptions.Add("HEDOCVATVL23", string.Format(seCaptions.sVatVal, 23.ToString()));
            columnCaptions.Add("HEDOCVATVL24", string.Format(seCaptions.sVatVal, 24.ToString()));
            columnCaptions.Add("HEDOCVATVL25", string.Format(seCaptions.sVatVal, 25.ToString()));
            columnCaptions.Add("HEDOCVATVL26", string.Format(seCaptions.sVatVal, 26.ToString()));
            columnCaptions.Add("HEDOCVATVL27", string.Format(seCaptions.sVatVal, 27.ToString()));
            columnCaptions.Add("HEDOCVATVL28", string.Format(seCaptions.sVatVal, 28.ToString()));
            columnCaptions.Add("HEDOCVATVL29", string.Format(seCaptions.sVatVal, 29.ToString()));
            columnCaptions.Add("HEDOCVATVL30", string.Format(seCaptions.sVatVal, 30.ToString()));
            columnCaptions.Add("HEDOCVATVL31", string.Format(seCaptions.sVatVal, 31.ToString()));
            columnCaptions.Add("HEDOCVATVL32", string.Format(seCaptions.sVatVal, 32.ToString()));
            columnCaptions.Add("HEDOCVATVL33", string.Format(seCaptions.sVatVal, 33.ToString()));
            columnCaptions.Add("HEDOCVATVL34", string.Format(seCaptions.sVatVal, 34.ToString()));
            columnCaptions.Add("HEDOCVATVL35", string.Format(seCaptions.sVatVal, 35.ToString()));
            columnCaptions.Add("HEDOCVATVL36", string.Format(seCaptions.sVatVal, 36.ToString()));
            columnCaptions.Add("HEDOCVATVL37", string.Format(seCaptions.sVatVal, 37.ToString()));
            columnCaptions.Add("HEDOCVATVL38", string.Format(seCaptions.sVatVal, 38.ToString()));
            columnCaptions.Add("HEDOCVATVL39", string.Format(seCaptions.sVatVal, 39.ToString()));
            // This block ends at 40, so a column such as HEDOCVATVL41 would have no entry in this
            // map unless one is added.
            columnCaptions.Add("HEDOCVATVL40", string.Format(seCaptions.sVatVal, 40.ToString()));
            // The branch VAT block repeats the same scheme with seCaptions.sBranchVatVal for
            // HEDOCVLPRVAT1 to HEDOCVLPRVAT40, so HEDOCVLPRVAT12 receives that template with {0}
            // replaced by "12". The same rules on null templates and extra placeholders apply.
            columnCaptions.Add("HEDOCVLPRVAT1", string.Format(seCaptions.sBranchVatVal, 1.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT2", string.Format(seCaptions.sBranchVatVal, 2.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT3", string.Format(seCaptions.sBranchVatVal, 3.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT4", string.Format(seCaptions.sBranchVatVal, 4.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT5", string.Format(seCaptions.sBranchVatVal, 5.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT6", string.Format(seCaptions.sBranchVatVal, 6.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT7", string.Format(seCaptions.sBranchVatVal, 7.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT8", string.Format(seCaptions.sBranchVatVal, 8.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT9", string.Format(seCaptions.sBranchVatVal, 9.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT10", string.Format(seCaptions.sBranchVatVal, 10.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT11", string.Format(seCaptions.sBranchVatVal, 11.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT12", string.Format(seCaptions.sBranchVatVal, 12.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT13", string.Format(seCaptions.sBranchVatVal, 13.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT14", string.Format(seCaptions.sBranchVatVal, 14.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT15", string.Format(seCaptions.sBranchVatVal, 15.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT16", string.Format(seCaptions.sBranchVatVal, 16.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT17", string.Format(seCaptions.sBranchVatVal, 17.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT18", string.Format(seCaptions.sBranchVatVal, 18.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT19", string.Format(seCaptions.sBranchVatVal, 19.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT20", string.Format(seCaptions.sBranchVatVal, 20.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT21", string.Format(seCaptions.sBranchVatVal, 21.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT22", string.Format(seCaptions.sBranchVatVal, 22.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT23", string.Format(seCaptions.sBranchVatVal, 23.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT24", string.Format(seCaptions.sBranchVatVal, 24.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT25", string.Format(seCaptions.sBranchVatVal, 25.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT26", string.Format(seCaptions.sBranchVatVal, 26.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT27", string.Format(seCaptions.sBranchVatVal, 27.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT28", string.Format(seCaptions.sBranchVatVal, 28.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT29", string.Format(seCaptions.sBranchVatVal, 29.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT30", string.Format(seCaptions.sBranchVatVal, 30.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT31", string.Format(seCaptions.sBranchVatVal, 31.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT32", string.Format(seCaptions.sBranchVatVal, 32.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT33", string.Format(seCaptions.sBranchVatVal, 33.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT34", string.Format(seCaptions.sBranchVatVal, 34.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT35", string.Format(seCaptions.sBranchVatVal, 35.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT36", string.Format(seCaptions.sBranchVatVal, 36.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT37", string.Format(seCaptions.sBranchVatVal, 37.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT38", string.Format(seCaptions.sBranchVatVal, 38.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT39", string.Format(seCaptions.sBranchVatVal, 39.ToString()));
            columnCaptions.Add("HEDOCVLPRVAT40", string.Format(seCaptions.sBranchVatVal, 40.ToString()));
            // From here the keys are longer: HE, then a prefix such as DOCENTRIES,
            // COMMERCIALENTRIES, COMMDOCTYPES or DOCSERIES, then a field name. This keeps them
            // distinct from the short keys above even where the field part matches.
            columnCaptions.Add("HEDOCENTRIESHEID", seCaptions.sID);
            columnCaptions.Add("HEDOCENTRIESHECMBRID", seCaptions.sCompBranchID);
            columnCaptions.Add("HECOMMERCIALENTRIESHECBWHID", seCaptions.sCompWarehouseID);
            columnCaptions.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
            columnCaptions.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
            columnCaptions.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
            columnCaptions.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
            columnCaptions.Add("HEDOCENTRIESHECREATIONUSRSID", seCaptions.sCreationUserID);
            columnCaptions.Add("HEDOCENTRIESHEENTRYDATE", seCaptions.sEntryDate);
            // HEDOCENTRIESHEOFFICIALDATE reuses sOfficialDate, the caption already given to
            // HEOFFICIALDATE, so two columns can show the same caption text and only their keys
            // tell them apart.
            columnCaptions.Add("HEDOCENTRIESHEOFFICIALDATE", seCaptions.sOfficialDate);
            columnCaptions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seCaptions.sOfficialDateTime);
            columnCaptions.Add("HEDOCENTRIESHECREATIONDATE", seCaptions.sCreationDate);
            columnCaptions.Add("HECOMMERCIALENTRIESHEEXECUTIONDATE", seCaptions.sExecutionDate);
            // Another shared caption: sSplrID also labels HESUPPLIERID. The status, shipping
            // method, transport purpose, VAT value and total value captions further down are
            // likewise shared with short keys.
            columnCaptions.Add("HECOMMERCIALENTRIESHEBILLSPLRID", seCaptions.sSplrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHEBILLSPBRID", seCaptions.sSpbrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHEORDEREDSPLRID", seCaptions.sOrderedSplID);
            columnCaptions.Add("HECOMMERCIALENTRIESHEORDEREDSPBRID", seCaptions.sOrderedSplBrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            columnCaptions.Add("HECOMMERCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            // HEDOCENTRIESHEISPRINTED uses sIsPrinted, a different caption from the sPrinted given
            // to HEPRINTED, so these two columns are captioned differently.
            columnCaptions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            columnCaptions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            columnCaptions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHPMID", seCaptions.sShippingMethod);
            columnCaptions.Add("HECOMMERCIALENTRIESHETPURID", seCaptions.sTransportPurpose);
            columnCaptions.Add("HECOMMERCIALENTRIESHETRMNID", seCaptions.sTransportMean);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHIPTOCSTMID", seCaptions.sShipToCstmID);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHIPTOSPLRID", seCaptions.sShipToSplrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHESHIPTOSPBRID", seCaptions.sShipToSpbrID);
            columnCaptions.Add("HECOMMERCIALENTRIESHESTREET", seCaptions.sStreet);
            columnCaptions.Add("HECOMMERCIALENTRIESHESTREETNUMBER", seCaptions.sStreetNumber);
            columnCaptions.Add("HECOMMERCIALENTRIESHEPOSTALCODE", seCaptions.sPostalcode);
            columnCaptions.Add("HECOMMERCIALENTRIESHECITY", seCaptions.sCity);
            columnCaptions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            columnCaptions.Add("HECOMMERCIALENTRIESHEPMMTID", seCaptions.sPaymentMethod);
            columnCaptions.Add("HECOMMERCIALENTRIESHEAGNTID", seCaptions.sAgntID);
            columnCaptions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVatStatusID);
            columnCaptions.Add("HEDOCENTRIESHEVTEXID", seCaptions.sVatExemptionsID);
            columnCaptions.Add("HECOMMERCIALENTRIESHEPRLSID", seCaptions.sPricelistID);
            columnCaptions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            columnCaptions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sSegment1);
            columnCaptions.Add("HECOMMERCIALENTRIESHETVATVAL", seCaptions.sDocVatVal);
            columnCaptions.Add("HECOMMERCIALENTRIESHETOTALQTY", seCaptions.sTotalQty);
            columnCaptions.Add("HECOMMERCIALENTRIESHETTOTALVAL", seCaptions.sDocTotalVal);
            columnCaptions.Add("HEDOCENTRIESHEBKEPYOVAL", seCaptions.sKepyoValue);
            columnCaptions.Add("HEDOCENTRIESHEBKEPYOVATVAL", seCaptions.sKepyoVatVal);
            columnCaptions.Add("HEDOCENTRIESHEKEPYOTRADERSTATUS", seCaptions.sKepyoTraderStatus);
            // The HECENTLINES keys take the line-specific captions such as sLineNum,
            // sLineCompWarehouseID and sLineGrossVal. Quantities come in A and B pairs: plain,
            // transformed and, at the end of the map, rejected.
            columnCaptions.Add("HECENTLINESHELINENUM", seCaptions.sLineNum);
            columnCaptions.Add("HECENTLINESHECBWHID", seCaptions.sLineCompWarehouseID);
            columnCaptions.Add("HECENTLINESHEITEMID", seCaptions.sItemID);
            columnCaptions.Add("HECENTLINESHEAMSNTID", seCaptions.sMeasurementUnitID);
            columnCaptions.Add("HECENTLINESHEAQTY", seCaptions.sAQty);
            columnCaptions.Add("HECENTLINESHEBQTY", seCaptions.sBQty);
            columnCaptions.Add("HECENTLINESHETRANSFAQTY", seCaptions.sTransformedAQty);
            columnCaptions.Add("HECENTLINESHETRANSFBQTY", seCaptions.sTransformedBQty);
            // Line VAT class and VAT percent have their own captions, separate from the numbered
            // VAT value templates used earlier.
            columnCaptions.Add("HECENTLINESHEVTCTID", seCaptions.sVatClassesID);
            columnCaptions.Add("HECENTLINESHEVATPERCENT", seCaptions.sVatPerc);
            // sLinePaymentMethod differs from the sPaymentMethod given to
            // HECOMMERCIALENTRIESHEPMMTID, so the two payment method columns read differently.
            columnCaptions.Add("HECENTLINESHEPMMTID", seCaptions.sLinePaymentMethod);
            columnCaptions.Add("HECENTLINESHEPRICE", seCaptions.sPrice);
            columnCaptions.Add("HECENTLINESHETGROSSVAL", seCaptions.sLineGrossVal);
            columnCaptions.Add("HECENTLINESHETDISCLINEVAL", seCaptions.sLineDiscVal);
            columnCaptions.Add("HECENTLINESHETVATVAL", seCaptions.sLineVatVal);
            columnCaptions.Add("HECENTLINESHELINETYPE", seCaptions.sLineType);
            // The two line segment captions are separate from sSegment1, which labels
            // HEDOCENTRIESHESEGM01ID.
            columnCaptions.Add("HECENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            columnCaptions.Add("HECENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            columnCaptions.Add("HEDENTATTRLOTSNHELOTNID", seCaptions.sLot);
            // The additional charge columns have a flag and a code under short keys, followed by
            // type, value and VAT value under HEDENTADDITIONCHARGES keys.
            columnCaptions.Add("HEISADDITIONALCHARGE", seCaptions.sIsAdditionalCharge);
            columnCaptions.Add("HEADDITIONALCHARGECODE", seCaptions.sAdditionalChargeCode);
            columnCaptions.Add("HEDENTADDITIONCHARGESTYPE", seCaptions.sAdditionChargesType);
            columnCaptions.Add("HEDENTADDITIONCHARGESHETVAL", seCaptions.sAdditionChargesVal);
            columnCaptions.Add("HEDENTADDITIONCHARGESHETVATVAL", seCaptions.sAdditionChargesVatVal);
            // New entries can go anywhere in this list because order carries no meaning, but each
            // key must be new to the map.
            columnCaptions.Add("HECENTLINESHEREJECTEDAQTY", seCaptions.sRejectedAQty);
            columnCaptions.Add("HECENTLINESHEREJECTEDBQTY", seCaptions.sRejectedBQty);

            // This runs only after every Add has succeeded, so a failure part way through leaves
            // Properties.Captions unchanged rather than partly filled.
            Properties.Captions = columnCaptions;
        }
    }
}
