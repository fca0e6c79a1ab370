/*
 * Describes the sales entries entity by specializing the generic entity base with master
 * properties. Init runs the base initialization first and then sets the entity name to the fixed
 * key "SalesEntries" and the description to a localized resource string. SetColumnCaptions runs
 * the base step and builds a new map from upper-case column keys to localized caption texts. It
 * stores that map in Properties.Captions in one assignment at the end. Both overrides write into
 * the same Properties object and read nothing back from it, so neither merges with values the base
 * versions stored there.
 */
using System.Collections.Generic;

using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Derives from the <see cref="sedfEntityBase"/> class.
    /// <para>Represents the sales entries entity.</para>
    /// </summary>
    /// <seealso cref="seDataTransfer.Obj.Connectivity.Base.sedfEntityBase{seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties}" />
    public class sedfSalesEntriesBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Initializes <see cref="sedfSalesEntriesBase">class</see> properties.
        /// </summary>
        public override void Init()
        {
            // Call the base class Init.
            base.Init();

            // Entity name.
            Properties.Name = "SalesEntries";

            // Entity description.
            Properties.Description = seResources.sSalesEntries;
        }

        /// <summary>
        /// Sets the columns captions of the <see cref="sedfEntityBase">entity's</see> columns.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Call the base class SetColumnCaptions
            base.SetColumnCaptions();

            // Set columns captions.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // The map is filled by 233 Add calls, one per line down to the rejected quantities.
            // Dictionary.Add throws ArgumentException when a key is already present, so every key
            // string here must be unique. A second entry for an existing column would stop the
            // method at run time rather than overwrite the first caption. Keys use the default
            // case-sensitive ordinal comparer, so a caller looking up a caption must use exactly
            // these upper-case spellings.
            captions.Add("HEDOCUMENTID", seCaptions.sDocID);
            // Values, unlike keys, may repeat. sOfficialDate is used here and again for
            // HEDOCENTRIESHEOFFICIALDATE further down, so two different columns get the same
            // caption text.
            captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            captions.Add("HECUSTOMERID", seCaptions.sCstmID);
            captions.Add("HEDOCCODE", seCaptions.sDocCode);
            captions.Add("HETRANSKIND", seCaptions.sTransKind);
            captions.Add("HETRNUMSID", seCaptions.sDocSeriesPosition);
            captions.Add("HEDELIVADRESS", seCaptions.sDeliveryAddress);
            captions.Add("HEDUEDATE", seCaptions.sDueDate);
            captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            captions.Add("HEPAYMENTCODE", seCaptions.sPaymentCode);
            captions.Add("HEDELIVERYCODE", seCaptions.sDeliveryCode);
            captions.Add("HEPRINTED", seCaptions.sPrinted);
            // sStatus is shared with HEDOCENTRIESHESTATUS later in the list. A grid showing both
            // columns would show two identical headers, and nothing in this method tells them
            // apart.
            captions.Add("HESTATUS", seCaptions.sStatus);
            captions.Add("HERELDOC", seCaptions.sRelcode);
            captions.Add("HECUSTBRANCH", seCaptions.sCstmBranch);
            captions.Add("HEFOREIGNCURCODE", seCaptions.sForeignCurCode);
            captions.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            captions.Add("HEDOCCOMMENT", seCaptions.sComment);
            captions.Add("HEDOCGROSSVAL", seCaptions.sDocGrossVal);
            captions.Add("HEDOCDISCPRC", seCaptions.sDocDiscPerc);
            captions.Add("HEDOCDISCVAL", seCaptions.sDocDiscVal);
            captions.Add("HEDOCNETVAL", seCaptions.sDocNetVal);
            // Expense kind and value come in two numbered pairs written out by hand, each with its
            // own resource, unlike the forty-entry families below that share one format string.
            captions.Add("HEDOCEXPKIND1", seCaptions.sDocExpKind1);
            captions.Add("HEDOCEXPVAL1", seCaptions.sDocExpVal1);
            captions.Add("HEDOCEXPKIND2", seCaptions.sDocExpKind2);
            captions.Add("HEDOCEXPVAL2", seCaptions.sDocExpVal2);
            captions.Add("HEDOCVATVAL", seCaptions.sDocVatVal);
            captions.Add("HEDOCTOTALVAL", seCaptions.sDocTotalVal);
            captions.Add("HEDOCCOSTVAL", seCaptions.sDocCostVal);
            captions.Add("HEDOCSLSMANCOMMISION", seCaptions.sSlmnCommission);
            captions.Add("HEDOCCOVERED", seCaptions.sDocCovered);
            // The five payment code keys are also written one by one, each pointing at a separate
            // resource, so renumbering or adding a sixth means a new resource as well as a new
            // Add.
            captions.Add("HEDOCPAYCODE1", seCaptions.sDocPayCode1);
            captions.Add("HEDOCPAYCODE2", seCaptions.sDocPayCode2);
            captions.Add("HEDOCPAYCODE3", seCaptions.sDocPayCode3);
            captions.Add("HEDOCPAYCODE4", seCaptions.sDocPayCode4);
            captions.Add("HEDOCPAYCODE5", seCaptions.sDocPayCode5);
            captions.Add("HEDOCVATSTAT", seCaptions.sDocVatStatus);
            captions.Add("HEDOCTRANSPORTPURPOSE", seCaptions.sTransportPurpose);
            captions.Add("HEDOCWAREHOUSEID", seCaptions.sWarehouseID);
            captions.Add("HEDOCEXRATE", seCaptions.sVatRate);
            captions.Add("HECOUNTRYCODE", seCaptions.sCountrycode);
            captions.Add("HEINTRASTATTRANSNATURE", seCaptions.sTransactionNatureCode);
            captions.Add("HEDOCSHIPMETHOD", seCaptions.sShippingMethod);
            captions.Add("HEDOCTEXTCOMMENT", seCaptions.sTextComment);
            captions.Add("HEINSERTDATE", seCaptions.sInsertDate);
            captions.Add("HEUSERID", seCaptions.sUserID);
            captions.Add("HESENDTOCUSID", seCaptions.sSendToID);
            captions.Add("HEDOCDATETIME", seCaptions.sDateTime);
            captions.Add("HEDOCFROMFILEFLAG", seCaptions.sFromFile);
            captions.Add("HEFROMDOCID", seCaptions.sFromDocID);
            captions.Add("HEDOCTOFILEFLAG", seCaptions.sToFile);
            captions.Add("HEDOCTOFILEID", seCaptions.sDocToFileID);
            captions.Add("HEINTRASTATEXP", seCaptions.sChargesDomestic);
            captions.Add("HEFROMDOCTRANFORMDATE", seCaptions.sFromDocTransformDate);
            captions.Add("HETODOCTRANSFORMDATE", seCaptions.sToDocTransformDate);
            captions.Add("HEINTRASTATDATE", seCaptions.sDateDomestic);
            captions.Add("HEGLUPDATED", seCaptions.sAccountingUpdate);
            captions.Add("HEDOCEDISENT", seCaptions.sEDISent);
            captions.Add("HEDOCEDICODE", seCaptions.sEDICode);
            captions.Add("HETOTEISFORAVAL", seCaptions.sTotValOfContributions);
            captions.Add("HEVEHICLECODE", seCaptions.sVehicleCode);
            captions.Add("HEDOCTOTWEIGHT", seCaptions.sDocTotalWeight);
            captions.Add("HEDOCWEIGHTTARE", seCaptions.sTare);
            captions.Add("HEDOCRECEIVABLE", seCaptions.sDocReceivable);
            captions.Add("HEDOCCREDITFLAG", seCaptions.sCreditFlag);
            captions.Add("HEDOCDEBITFLAG", seCaptions.sDebitFlag);
            captions.Add("HEDOCSALESFLAG", seCaptions.sSalesFlag);
            captions.Add("HEDOCFLAGSET", seCaptions.sFlagsSet);
            captions.Add("HETEXTID", seCaptions.sTextid);
            captions.Add("HEPOINTSPODE", seCaptions.sPointsMode);
            captions.Add("HEDOCHAINFIRST", seCaptions.sFirstDocChain);
            captions.Add("HEDOCCHAINCOUNT", seCaptions.sDocChainCount);
            captions.Add("HEDOCTAXCARD", seCaptions.sTaxCard);
            captions.Add("HENOFPALAWID", seCaptions.sNoVatLawsID);
            captions.Add("HEDOCINTRASTATTRTYPE", seCaptions.sTransTypeDomestic);
            captions.Add("HEDOCSENTTOBRANCH", seCaptions.sDocSentToBranch);
            captions.Add("HEFYTASTATUS", seCaptions.sPesticidesStatus);
            captions.Add("HEDOCTRAFM", seCaptions.sTIN);
            captions.Add("HEDOCLINEPOINTER", seCaptions.sDocLinePointer);
            // The forty VAT value captions all come from one format resource, and string.Format
            // puts the number into its {0} placeholder. The key ending in 1 gets the text with 1
            // substituted, the key ending in 2 gets 2, and so on, so the number passed always
            // matches the key's suffix. The 1.ToString() calls use the current culture, which for
            // these small positive integers gives plain digits. If the resource has no
            // placeholder, all forty captions read the same. A {1} placeholder would make Format
            // throw FormatException, and a null resource would throw ArgumentNullException.
            captions.Add("HEDOCVATVL1", string.Format(seCaptions.sVatVal, 1.ToString()));
            captions.Add("HEDOCVATVL2", string.Format(seCaptions.sVatVal, 2.ToString()));
            captions.Add("HEDOCVATVL3", string.Format(seCaptions.sVatVal, 3.ToString()));
            captions.Add("HEDOCVATVL4", string.Format(seCaptions.sVatVal, 4.ToString()));
            captions.Add("HEDOCVATVL5", string.Format(seCaptions.sVatVal, 5.ToString()));
            captions.Add("HEDOCVATVL6", string.Format(seCaptions.sVatVal, 6.ToString()));
            captions.Add("HEDOCVATVL7", string.Format(seCaptions.sVatVal, 7.ToString()));
            captions.Add("HEDOCVATVL8", string.Format(seCaptions.sVatVal, 8.ToString()));
            captions.Add("HEDOCVATVL9", string.Format(seCaptions.sVatVal, 9.ToString()));
            // From here the suffix has two digits. The key is HEDOCVATVL10, not a zero-padded
            // form, so a key built by appending an integer's plain decimal text matches it.
            captions.Add("HEDOCVATVL10", string.Format(seCaptions.sVatVal, 10.ToString()));
            captions.Add("HEDOCVATVL11", string.Format(seCaptions.sVatVal, 11.ToString()));
            captions.Add("HEDOCVATVL12", string.Format(seCaptions.sVatVal, 12.ToString()));
            captions.Add("HEDOCVATVL13", string.Format(seCaptions.sVatVal, 13.ToString()));
            captions.Add("HEDOCVATVL14", string.Format(seCaptions.sVatVal, 14.ToString()));
            captions.Add("HEDOCVATVL15", string.Format(seCaptions.sVatVal, 15.ToString()));
            captions.Add("HEDOCVATVL16", string.Format(seCaptions.sVatVal, 16.ToString()));
            captions.Add("HEDOCVATVL17", string.Format(seCaptions.sVatVal, 17.ToString()));
            captions.Add("HEDOCVATVL18", string.Format(seCaptions.sVatVal, 18.ToString()));
            captions.Add("HEDOCVATVL19", string.Format(seCaptions.sVatVal, 19.ToString()));
            captions.Add("HEDOCVATVL20", string.Format(seCaptions.sVatVal, 20.ToString()));
            captions.Add("HEDOCVATVL21", string.Format(seCaptions.sVatVal, 21.ToString()));
            captions.Add("HEDOCVATVL22", string.Format(seCaptions.sVatVal, 22.ToString()));
            captions.Add("HEDOCVATVL23", string.Format(seCaptions.sVatVal, 23.ToString()));
            captions.Add("HEDOCVATVL24", string.Format(seCaptions.sVatVal, 24.ToString()));
            captions.Add("HEDOCVATVL25", string.Format(seCaptions.sVatVal, 25.ToString()));
            captions.Add("HEDOCVATVL26", string.Format(seCaptions.sVatVal, 26.ToString()));
            captions.Add("HEDOCVATVL27", string.Format(seCaptions.sVatVal, 27.ToString()));
            captions.Add("HEDOCVATVL28", string.Format(seCaptions.sVatVal, 28.ToString()));
            captions.Add("HEDOCVATVL29", string.Format(seCaptions.sVatVal, 29.ToString()));
            captions.Add("HEDOCVATVL30", string.Format(seCaptions.sVatVal, 30.ToString()));
            captions.Add("HEDOCVATVL31", string.Format(seCaptions.sVatVal, 31.ToString()));
            captions.Add("HEDOCVATVL32", string.Format(seCaptions.sVatVal, 32.ToString()));
            captions.Add("HEDOCVATVL33", string.Format(seCaptions.sVatVal, 33.ToString()));
            captions.Add("HEDOCVATVL34", string.Format(seCaptions.sVatVal, 34.ToString()));
            captions.Add("HEDOCVATVL35", string.Format(seCaptions.sVatVal, 35.ToString()));
            captions.Add("HEDOCVATVL36", string.Format(seCaptions.sVatVal, 36.ToString()));
            captions.Add("HEDOCVATVL37", string.Format(seCaptions.sVatVal, 37.ToString()));
            captions.Add("HEDOCVATVL38", string.Format(seCaptions.sVatVal, 38.ToString()));
            captions.Add("HEDOCVATVL39", string.Format(seCaptions.sVatVal, 39.ToString()));
            // This is the last VAT value entry. The series covers 1 to 40 with no gaps, so a
            // lookup for any higher number finds no key in this map.
            captions.Add("HEDOCVATVL40", string.Format(seCaptions.sVatVal, 40.ToString()));
            // A second family of forty keys, HEDOCVLPRVAT1 to HEDOCVLPRVAT40, is built the same
            // way from sBranchVatVal. Its keys differ from the previous family before the suffix,
            // so the two numbered families never collide. Extending either family takes one more
            // Add with the next number and no other change here.
            captions.Add("HEDOCVLPRVAT1", string.Format(seCaptions.sBranchVatVal, 1.ToString()));
            captions.Add("HEDOCVLPRVAT2", string.Format(seCaptions.sBranchVatVal, 2.ToString()));
            captions.Add("HEDOCVLPRVAT3", string.Format(seCaptions.sBranchVatVal, 3.ToString()));
            captions.Add("HEDOCVLPRVAT4", string.Format(seCaptions.sBranchVatVal, 4.ToString()));
            captions.Add("HEDOCVLPRVAT5", string.Format(seCaptions.sBranchVatVal, 5.ToString()));
            captions.Add("HEDOCVLPRVAT6", string.Format(seCaptions.sBranchVatVal, 6.ToString()));
            captions.Add("HEDOCVLPRVAT7", string.Format(seCaptions.sBranchVatVal, 7.ToString()));
            captions.Add("HEDOCVLPRVAT8", string.Format(seCaptions.sBranchVatVal, 8.ToString()));
            captions.Add("HEDOCVLPRVAT9", string.Format(seCaptions.sBranchVatVal, 9.ToString()));
            captions.Add("HEDOCVLPRVAT10", string.Format(seCaptions.sBranchVatVal, 10.ToString()));
            captions.Add("HEDOCVLPRVAT11", string.Format(seCaptions.sBranchVatVal, 11.ToString()));
            captions.Add("HEDOCVLPRVAT12", string.Format(seCaptions.sBranchVatVal, 12.ToString()));
            captions.Add("HEDOCVLPRVAT13", string.Format(seCaptions.sBranchVatVal, 13.ToString()));
            captions.Add("HEDOCVLPRVAT14", string.Format(seCaptions.sBranchVatVal, 14.ToString()));
            captions.Add("HEDOCVLPRVAT15", string.Format(seCaptions.sBranchVatVal, 15.ToString()));
            captions.Add("HEDOCVLPRVAT16", string.Format(seCaptions.sBranchVatVal, 16.ToString()));
            captions.Add("HEDOCVLPRVAT17", string.Format(seCaptions.sBranchVatVal, 17.ToString()));
            captions.Add("HEDOCVLPRVAT18", string.Format(seCaptions.sBranchVatVal, 18.ToString()));
            captions.Add("HEDOCVLPRVAT19", string.Format(seCaptions.sBranchVatVal, 19.ToString()));
            captions.Add("HEDOCVLPRVAT20", string.Format(seCaptions.sBranchVatVal, 20.ToString()));
            captions.Add("HEDOCVLPRVAT21", string.Format(seCaptions.sBranchVatVal, 21.ToString()));
            captions.Add("HEDOCVLPRVAT22", string.Format(seCaptions.sBranchVatVal, 22.ToString()));
            captions.Add("HEDOCVLPRVAT23", string.Format(seCaptions.sBranchVatVal, 23.ToString()));
            captions.Add("HEDOCVLPRVAT24", string.Format(seCaptions.sBranchVatVal, 24.ToString()));
            captions.Add("HEDOCVLPRVAT25", string.Format(seCaptions.sBranchVatVal, 25.ToString()));
            captions.Add("HEDOCVLPRVAT26", string.Format(seCaptions.sBranchVatVal, 26.ToString()));
            captions.Add("HEDOCVLPRVAT27", string.Format(seCaptions.sBranchVatVal, 27.ToString()));
            captions.Add("HEDOCVLPRVAT28", string.Format(seCaptions.sBranchVatVal, 28.ToString()));
            captions.Add("HEDOCVLPRVAT29", string.Format(seCaptions.sBranchVatVal, 29.ToString()));
            captions.Add("HEDOCVLPRVAT30", string.Format(seCaptions.sBranchVatVal, 30.ToString()));
            captions.Add("HEDOCVLPRVAT31", string.Format(seCaptions.sBranchVatVal, 31.ToString()));
            captions.Add("HEDOCVLPRVAT32", string.Format(seCaptions.sBranchVatVal, 32.ToString()));
            captions.Add("HEDOCVLPRVAT33", string.Format(seCaptions.sBranchVatVal, 33.ToString()));
            captions.Add("HEDOCVLPRVAT34", string.Format(seCaptions.sBranchVatVal, 34.ToString()));
            captions.Add("HEDOCVLPRVAT35", string.Format(seCaptions.sBranchVatVal, 35.ToString()));
            captions.Add("HEDOCVLPRVAT36", string.Format(seCaptions.sBranchVatVal, 36.ToString()));
            captions.Add("HEDOCVLPRVAT37", string.Format(seCaptions.sBranchVatVal, 37.ToString()));
            captions.Add("HEDOCVLPRVAT38", string.Format(seCaptions.sBranchVatVal, 38.ToString()));
            captions.Add("HEDOCVLPRVAT39", string.Format(seCaptions.sBranchVatVal, 39.ToString()));
            captions.Add("HEDOCVLPRVAT40", string.Format(seCaptions.sBranchVatVal, 40.ToString()));
            // Keys from here on switch to longer composite names that share a few prefixes.
            // Several of them reuse captions already given to the shorter header keys above. That
            // is allowed because only keys, not values, must be unique.
            captions.Add("HEDOCENTRIESHEID", seCaptions.sID);
            captions.Add("HEDOCENTRIESHECMBRID", seCaptions.sCompBranchID);
            captions.Add("HECOMMERCIALENTRIESHECBWHID", seCaptions.sCompWarehouseID);
            captions.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
            captions.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
            captions.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
            captions.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
            captions.Add("HEDOCENTRIESHECREATIONUSRSID", seCaptions.sCreationUserID);
            captions.Add("HEDOCENTRIESHEENTRYDATE", seCaptions.sEntryDate);
            // This reuses sOfficialDate from HEOFFICIALDATE. A reverse lookup from caption text to
            // key on this map would find two matches, so a caption alone cannot identify a single
            // column.
            captions.Add("HEDOCENTRIESHEOFFICIALDATE", seCaptions.sOfficialDate);
            captions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seCaptions.sOfficialDateTime);
            captions.Add("HEDOCENTRIESHECREATIONDATE", seCaptions.sCreationDate);
            captions.Add("HECOMMERCIALENTRIESHEEXECUTIONDATE", seCaptions.sExecutionDate);
            // sCstmID also labels HECUSTOMERID near the top, the same kind of shared value as the
            // official date.
            captions.Add("HECOMMERCIALENTRIESHEBILLCSTMID", seCaptions.sCstmID);
            captions.Add("HECOMMERCIALENTRIESHEBILLCSBRID", seCaptions.sCsbrID);
            captions.Add("HECOMMERCIALENTRIESHEORDEREDCSTMID", seCaptions.sOrderdCstmrID);
            captions.Add("HECOMMERCIALENTRIESHEORDEREDCSBRID", seCaptions.sOrderedCstmrBrnchID);
            captions.Add("HECOMMERCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            captions.Add("HECOMMERCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            captions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            captions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            captions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            // sShippingMethod, and on the next line sTransportPurpose, are shared with the earlier
            // keys HEDOCSHIPMETHOD and HEDOCTRANSPORTPURPOSE.
            captions.Add("HECOMMERCIALENTRIESHESHPMID", seCaptions.sShippingMethod);
            captions.Add("HECOMMERCIALENTRIESHETPURID", seCaptions.sTransportPurpose);
            captions.Add("HECOMMERCIALENTRIESHETRMNID", seCaptions.sTransportMean);
            captions.Add("HECOMMERCIALENTRIESHESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            captions.Add("HECOMMERCIALENTRIESHESHIPTOCSTMID", seCaptions.sShipToCstmID);
            captions.Add("HECOMMERCIALENTRIESHESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            captions.Add("HECOMMERCIALENTRIESHESHIPTOSPLRID", seCaptions.sShipToSplrID);
            captions.Add("HECOMMERCIALENTRIESHESHIPTOSPBRID", seCaptions.sShipToSpbrID);
            captions.Add("HECOMMERCIALENTRIESHESTREET", seCaptions.sStreet);
            captions.Add("HECOMMERCIALENTRIESHESTREETNUMBER", seCaptions.sStreetNumber);
            captions.Add("HECOMMERCIALENTRIESHEPOSTALCODE", seCaptions.sPostalcode);
            captions.Add("HECOMMERCIALENTRIESHECITY", seCaptions.sCity);
            captions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            captions.Add("HECOMMERCIALENTRIESHEPMMTID", seCaptions.sPaymentMethod);
            captions.Add("HECOMMERCIALENTRIESHEAGNTID", seCaptions.sAgntID);
            captions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVatStatusID);
            captions.Add("HEDOCENTRIESHEVTEXID", seCaptions.sVatExemptionsID);
            captions.Add("HECOMMERCIALENTRIESHEPRLSID", seCaptions.sPricelistID);
            captions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            captions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sSegment1);
            // sDocVatVal here, and sDocTotalVal two lines below, repeat the captions already given
            // to HEDOCVATVAL and HEDOCTOTALVAL.
            captions.Add("HECOMMERCIALENTRIESHETVATVAL", seCaptions.sDocVatVal);
            captions.Add("HECOMMERCIALENTRIESHETOTALQTY", seCaptions.sTotalQty);
            captions.Add("HECOMMERCIALENTRIESHETTOTALVAL", seCaptions.sDocTotalVal);
            captions.Add("HEDOCENTRIESHEBKEPYOVAL", seCaptions.sKepyoValue);
            captions.Add("HEDOCENTRIESHEBKEPYOVATVAL", seCaptions.sKepyoVatVal);
            captions.Add("HEDOCENTRIESHEKEPYOTRADERSTATUS", seCaptions.sKepyoTraderStatus);
            // This block pairs keys with per-line captions. These cover the line number,
            // warehouse, item, measurement unit, A and B quantities and their transformed
            // counterparts. They also cover the VAT class and percentage, payment method, price,
            // line values, type and segments. They share the same flat map as the header keys, and
            // nothing but a key's spelling shows which level it belongs to.
            captions.Add("HECENTLINESHELINENUM", seCaptions.sLineNum);
            captions.Add("HECENTLINESHECBWHID", seCaptions.sLineCompWarehouseID);
            captions.Add("HECENTLINESHEITEMID", seCaptions.sItemID);
            captions.Add("HECENTLINESHEAMSNTID", seCaptions.sMeasurementUnitID);
            captions.Add("HECENTLINESHEAQTY", seCaptions.sAQty);
            captions.Add("HECENTLINESHEBQTY", seCaptions.sBQty);
            captions.Add("HECENTLINESHETRANSFAQTY", seCaptions.sTransformedAQty);
            captions.Add("HECENTLINESHETRANSFBQTY", seCaptions.sTransformedBQty);
            captions.Add("HECENTLINESHEVTCTID", seCaptions.sVatClassesID);
            captions.Add("HECENTLINESHEVATPERCENT", seCaptions.sVatPerc);
            captions.Add("HECENTLINESHEPMMTID", seCaptions.sLinePaymentMethod);
            captions.Add("HECENTLINESHEPRICE", seCaptions.sPrice);
            captions.Add("HECENTLINESHETGROSSVAL", seCaptions.sLineGrossVal);
            captions.Add("HECENTLINESHETDISCLINEVAL", seCaptions.sLineDiscVal);
            captions.Add("HECENTLINESHETVATVAL", seCaptions.sLineVatVal);
            captions.Add("HECENTLINESHELINETYPE", seCaptions.sLineType);
            captions.Add("HECENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            captions.Add("HECENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            // A single lot caption key sits between the line block and the additional charge
            // entries.
            captions.Add("HEDENTATTRLOTSNHELOTNID", seCaptions.sLot);
            // The next five entries carry the additional charge captions: a flag, a code, a type,
            // a value and a VAT value.
            captions.Add("HEISADDITIONALCHARGE", seCaptions.sIsAdditionalCharge);
            captions.Add("HEADDITIONALCHARGECODE", seCaptions.sAdditionalChargeCode);
            captions.Add("HEDENTADDITIONCHARGESTYPE", seCaptions.sAdditionChargesType);
            captions.Add("HEDENTADDITIONCHARGESHETVAL", seCaptions.sAdditionChargesVal);
            captions.Add("HEDENTADDITIONCHARGESHETVATVAL", seCaptions.sAdditionChargesVatVal);
            // The rejected A and B quantities close the list. New columns can be added after them,
            // because where a key is inserted has no effect on lookups by key.
            captions.Add("HECENTLINESHEREJECTEDAQTY", seCaptions.sRejectedAQty);
            captions.Add("HECENTLINESHEREJECTEDBQTY", seCaptions.sRejectedBQty);

            // The finished map is stored only after every Add and Format call has succeeded. If
            // any of them throws, this line is never reached and Captions keeps whatever it held
            // after base.SetColumnCaptions. Nothing in this method reads or copies what Captions
            // held before, so captions from the base step remain only if the property's own setter
            // keeps them. Each call builds a new dictionary instead of changing an earlier one.
            Properties.Captions = captions;
        }
    }
}
