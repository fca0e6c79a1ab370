/*
 * Defines the column captions shared by sales order data sets and leaves the source query to
 * derived classes. Init names the set after base initialisation runs. SetColumnCaptions builds a
 * fresh dictionary that maps alias keys to captions and assigns it to Properties.Captions as its
 * last step. The dictionary is replaced, not merged, so anything the base caption step stored
 * there is dropped. Unlike sedfBranches and sedfExText, this class has no sedfMigrationItem
 * attribute and does not override SetNormalizedColumns, so the base normalisation list applies
 * unchanged.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// This class has no GetStatement, so derived per-source classes provide the query. Their
    /// column aliases must match the caption keys defined here.
    /// </summary>
    public class sedfSalesOrdersBase : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Adds nothing beyond the base constructor. All per-set setup happens in Init.
        /// </summary>
        public sedfSalesOrdersBase() : base() { }

        /// <summary>
        /// Derived classes that override Init should call this version so Name and Description get
        /// set. Values they assign after that call take precedence over these.
        /// </summary>
        public override void Init()
        {
            // Runs first, so the two assignments below win over any defaults it sets. ExecOrder is
            // not set here, so it keeps whatever base.Init leaves, unlike sedfExText, which sets
            // 200.
            base.Init();
            // Name is a fixed literal, while Description is looked up from seResources.
            this.Properties.Name = "SalesOrders";
            this.Properties.Description = seResources.sSalesOrders;
        }

        /// <summary>
        /// These captions cover both flat aliases and prefixed ones (HEDOCENTRIES*,
        /// HECOMMERCIALENTRIES*, HECENTLINES*). The prefixes appear to name the target document
        /// header, commercial entry and line tables. Each key may be added only once, or
        /// Dictionary.Add throws. Keys may share a caption resource, for example sDocID, sIsPrinted
        /// or sStatus.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // This call's effect on Properties.Captions does not survive, because the assignment
            // at the end of the method replaces the dictionary.
            base.SetColumnCaptions();
            // The default comparer is case-sensitive, so "HEORDERDATE" and "HeOrderDate" would be
            // two distinct keys in this dictionary.
            Dictionary<string, string> _captions = new Dictionary<string, string>();
            _captions.Add("HEORDERDATE", seCaptions.sOrderDate);
            // HECUSTOMERID is captioned with sCstmID here, while sedfBranches and sedfExText
            // caption the same alias with sCustomerid.
            _captions.Add("HECUSTOMERID", seCaptions.sCstmID);
            _captions.Add("HEDOCCODE", seCaptions.sDocCode);
            _captions.Add("HEDOCUMENTID", seCaptions.sDocID);
            _captions.Add("HEDOCLINEID", seCaptions.sDocLineID);
            _captions.Add("HETRANSKIND", seCaptions.sTransKind);
            _captions.Add("HEDELIVMODE", seCaptions.sDeliveryMode);
            _captions.Add("HELINEQTY1", seCaptions.sLineQty1);
            _captions.Add("HELINEQTY2", seCaptions.sLineQty2);
            _captions.Add("HEPRICE", seCaptions.sPrice);
            _captions.Add("HELINEDISCVAL", seCaptions.sLineDiscVal);
            // The key spells FPACLASS while the caption resource is sLineVatClass. Derived queries
            // must use the key spelling as their alias.
            _captions.Add("HELINEFPACLASS", seCaptions.sLineVatClass);
            _captions.Add("HELINESTSPACEID", seCaptions.sLineStockSpaceID);
            _captions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            _captions.Add("HELINEWEIGHT", seCaptions.sLineWeight);
            _captions.Add("HELINEVOL", seCaptions.sLineVol);
            // The key HELINEDASM and its resource sTarriff share no wording, so trace this column
            // by its key.
            _captions.Add("HELINEDASM", seCaptions.sTarriff);
            _captions.Add("HELINETAX", seCaptions.sLineTax);
            _captions.Add("HELOTCODE", seCaptions.sLotCode);
            _captions.Add("HELOTEND", seCaptions.sLotEnd);
            _captions.Add("HELINEDISCPERC1", seCaptions.sLineDiscPerc1);
            _captions.Add("HELINEDISCPERC2", seCaptions.sLineDiscPerc2);
            _captions.Add("HESEARCHCODE", seCaptions.sSearchCode);
            // HEITEMID and the line-level HECENTLINESHEITEMID both show the sItemID caption.
            _captions.Add("HEITEMID", seCaptions.sItemID);
            _captions.Add("HESIZEPOS", seCaptions.sSizePos);
            // The 24 colour quantity captions come from one format resource that takes the
            // position as its argument. HECOLORQTY5 gets sColorQty with "5" filled in, and any
            // count change must keep key and number in step.
            _captions.Add("HECOLORQTY1", string.Format(seCaptions.sColorQty, (1).ToString()));
            _captions.Add("HECOLORQTY2", string.Format(seCaptions.sColorQty, (2).ToString()));
            _captions.Add("HECOLORQTY3", string.Format(seCaptions.sColorQty, (3).ToString()));
            _captions.Add("HECOLORQTY4", string.Format(seCaptions.sColorQty, (4).ToString()));
            _captions.Add("HECOLORQTY5", string.Format(seCaptions.sColorQty, (5).ToString()));
            _captions.Add("HECOLORQTY6", string.Format(seCaptions.sColorQty, (6).ToString()));
            _captions.Add("HECOLORQTY7", string.Format(seCaptions.sColorQty, (7).ToString()));
            _captions.Add("HECOLORQTY8", string.Format(seCaptions.sColorQty, (8).ToString()));
            _captions.Add("HECOLORQTY9", string.Format(seCaptions.sColorQty, (9).ToString()));
            _captions.Add("HECOLORQTY10", string.Format(seCaptions.sColorQty, (10).ToString()));
            _captions.Add("HECOLORQTY11", string.Format(seCaptions.sColorQty, (11).ToString()));
            _captions.Add("HECOLORQTY12", string.Format(seCaptions.sColorQty, (12).ToString()));
            _captions.Add("HECOLORQTY13", string.Format(seCaptions.sColorQty, (13).ToString()));
            _captions.Add("HECOLORQTY14", string.Format(seCaptions.sColorQty, (14).ToString()));
            _captions.Add("HECOLORQTY15", string.Format(seCaptions.sColorQty, (15).ToString()));
            _captions.Add("HECOLORQTY16", string.Format(seCaptions.sColorQty, (16).ToString()));
            _captions.Add("HECOLORQTY17", string.Format(seCaptions.sColorQty, (17).ToString()));
            _captions.Add("HECOLORQTY18", string.Format(seCaptions.sColorQty, (18).ToString()));
            _captions.Add("HECOLORQTY19", string.Format(seCaptions.sColorQty, (19).ToString()));
            _captions.Add("HECOLORQTY20", string.Format(seCaptions.sColorQty, (20).ToString()));
            _captions.Add("HECOLORQTY21", string.Format(seCaptions.sColorQty, (21).ToString()));
            _captions.Add("HECOLORQTY22", string.Format(seCaptions.sColorQty, (22).ToString()));
            _captions.Add("HECOLORQTY23", string.Format(seCaptions.sColorQty, (23).ToString()));
            // HECOLORQTY24 is the last colour slot. A 25th colour alias from a query would have no
            // entry in this dictionary.
            _captions.Add("HECOLORQTY24", string.Format(seCaptions.sColorQty, (24).ToString()));
            // The key keeps the NOFPA spelling, while its caption is sNoVatLawsID.
            _captions.Add("HENOFPALAWID", seCaptions.sNoVatLawsID);
            _captions.Add("HEBILLCSTMBRANCH", seCaptions.sCstmBranch);
            _captions.Add("HEDELIVBRANCHID", seCaptions.sDeliveryBranchID);
            _captions.Add("HEVATEXCLUDED", seCaptions.sVatExcluded);
            _captions.Add("HEINSDATE", seCaptions.sInsertDate);
            _captions.Add("HEDOCID", seCaptions.sDocID);
            // Expense kinds and values come in pairs numbered 1 and 2. HEEXPKIND1 goes with
            // HEEXPVALUE1, so a third pair needs both a kind key and a value key.
            _captions.Add("HEEXPKIND1", seCaptions.sExpKind1);
            _captions.Add("HEEXPKIND2", seCaptions.sExpKind2);
            _captions.Add("HEEXPVALUE1", seCaptions.sExpValue1);
            _captions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            // Five payment id slots are built the same way from sPayID, numbered 1 to 5.
            _captions.Add("HEPAYID1", string.Format(seCaptions.sPayID, (1).ToString()));
            _captions.Add("HEPAYID2", string.Format(seCaptions.sPayID, (2).ToString()));
            _captions.Add("HEPAYID3", string.Format(seCaptions.sPayID, (3).ToString()));
            _captions.Add("HEPAYID4", string.Format(seCaptions.sPayID, (4).ToString()));
            // HEPAYID5 is the highest payment slot defined.
            _captions.Add("HEPAYID5", string.Format(seCaptions.sPayID, (5).ToString()));
            _captions.Add("HEDOCUMENTSTORE", seCaptions.sDocStore);
            _captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            _captions.Add("HEDOCPAYMENTCODE", seCaptions.sDocPaymentCode);
            // The foreign currency code and its value are separate keys, each captioned on its
            // own.
            _captions.Add("HEFOREIGNCURCODE", seCaptions.sForeignCurCode);
            _captions.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            // The key spells GRROSS with a double R. The query aliases in derived classes must use
            // this exact spelling, or the column gets no caption.
            _captions.Add("HEDOCGRROSSVAL", seCaptions.sDocGrossVal);
            // HEDOCDISCPERC and HEDOCDISCOUNTPERC are separate keys that share the sDocDiscPerc
            // caption.
            _captions.Add("HEDOCDISCPERC", seCaptions.sDocDiscPerc);
            // HEDELIVADDR, HEDELIVDATE and HEDELIVMODE are independent keys. A query may supply
            // any subset of them.
            _captions.Add("HEDELIVADDR", seCaptions.sDeliveryAddress);
            // The HESO* keys share that prefix but map to unrelated captions: domestic charges, a
            // conversion date range, an EEC date and a tax identification number.
            _captions.Add("HESOEECEXP", seCaptions.sChargesDomestic);
            _captions.Add("HESOCONVFROM", seCaptions.sDateConvFrom);
            _captions.Add("HESOCONVTO", seCaptions.sDateConvTo);
            _captions.Add("HESOEECDATE", seCaptions.sEECDate);
            _captions.Add("HEDELIVDATE", seCaptions.sDeliveryDate);
            _captions.Add("HESOAFM", seCaptions.sTIN);
            _captions.Add("HEDOCDISCOUNTPERC", seCaptions.sDocDiscPerc);
            _captions.Add("HEDOCDISCVALUE", seCaptions.sDocDiscVal);
            _captions.Add("HEDOCVATVAL", seCaptions.sDocVatVal);
            _captions.Add("HEDOCTOTVAL", seCaptions.sDocTotalVal);
            _captions.Add("HEDOCCOSTVAL", seCaptions.sDocCostVal);
            _captions.Add("HEDOCSALCOMMISION", seCaptions.sDocSalesCommission);
            // HEDOCTEXTID and HELINETEXTID keep the header text reference and the line text
            // reference apart, under different captions.
            _captions.Add("HEDOCTEXTID", seCaptions.sTextid);
            _captions.Add("HELINETEXTID", seCaptions.sLineTextID);
            _captions.Add("HEDOCISPRINTED", seCaptions.sIsPrinted);
            _captions.Add("HEDOCSTATUS", seCaptions.sStatus);
            _captions.Add("HEDOCRELCODE", seCaptions.sDocRelCode);
            _captions.Add("HEDOCJUSTIFICATION", seCaptions.sDocJustification);
            _captions.Add("HEDOCCOVEREDVAL", seCaptions.sDocCoveredVal);
            _captions.Add("HEDOCVATRATE", seCaptions.sDocVatRate);
            // HEDOCVEHICLE and HECOMMERCIALENTRIESHETRMNID both use the sTransportMean caption.
            _captions.Add("HEDOCVEHICLE", seCaptions.sTransportMean);
            _captions.Add("HESENTCUSTOMERID", seCaptions.sSentCustomerID);
            // From here on, most keys carry a HEDOCENTRIES, HECOMMERCIALENTRIES or HECENTLINES
            // prefix. These are entries separate from the flat keys above, even where the rest of
            // the name matches, such as HEDOCENTRIESHESTATUS and HEDOCSTATUS.
            _captions.Add("HEDOCENTRIESHECMBRID", seCaptions.sCompBranchID);
            _captions.Add("HECOMMERCIALENTRIESHECBWHID", seCaptions.sCompWarehouseID);
            // Document types and document series each get a code key and a name key.
            _captions.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
            _captions.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
            _captions.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
            _captions.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
            // The header has five date-related keys: entry, official, official date-time, creation
            // and execution. Each has its own caption.
            _captions.Add("HEDOCENTRIESHECREATIONUSRSID", seCaptions.sCreationUserID);
            _captions.Add("HEDOCENTRIESHEENTRYDATE", seCaptions.sEntryDate);
            _captions.Add("HEDOCENTRIESHEOFFICIALDATE", seCaptions.sOfficialDate);
            _captions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seCaptions.sOfficialDateTime);
            _captions.Add("HEDOCENTRIESHECREATIONDATE", seCaptions.sCreationDate);
            _captions.Add("HECOMMERCIALENTRIESHEEXECUTIONDATE", seCaptions.sExecutionDate);
            // This key reuses sCstmID, the same caption as HECUSTOMERID, so two columns in one set
            // can show an identical header.
            _captions.Add("HECOMMERCIALENTRIESHEBILLCSTMID", seCaptions.sCstmID);
            _captions.Add("HECOMMERCIALENTRIESHEBILLCSBRID", seCaptions.sCsbrID);
            _captions.Add("HECOMMERCIALENTRIESHEORDEREDCSTMID", seCaptions.sOrderdCstmrID);
            _captions.Add("HECOMMERCIALENTRIESHEORDEREDCSBRID", seCaptions.sOrderedCstmrBrnchID);
            _captions.Add("HECOMMERCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            _captions.Add("HECOMMERCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            _captions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            _captions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            _captions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            // The shipping method, transport purpose and transport mean keys end in short codes
            // (SHPM, TPUR, TRMN). Only the captions spell out what they hold.
            _captions.Add("HECOMMERCIALENTRIESHESHPMID", seCaptions.sShippingMethod);
            _captions.Add("HECOMMERCIALENTRIESHETPURID", seCaptions.sTransportPurpose);
            _captions.Add("HECOMMERCIALENTRIESHETRMNID", seCaptions.sTransportMean);
            // The ship-to block has a trader type, customer and branch ids, supplier and branch
            // ids, and an address made of street, number, postal code and city.
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOCSTMID", seCaptions.sShipToCstmID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOSPLRID", seCaptions.sShipToSplrID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOSPBRID", seCaptions.sShipToSpbrID);
            _captions.Add("HECOMMERCIALENTRIESHESTREET", seCaptions.sStreet);
            _captions.Add("HECOMMERCIALENTRIESHESTREETNUMBER", seCaptions.sStreetNumber);
            // sPostalcode and sCity are the same resources that sedfBranches uses for HEPOSTALCODE
            // and HECITY.
            _captions.Add("HECOMMERCIALENTRIESHEPOSTALCODE", seCaptions.sPostalcode);
            _captions.Add("HECOMMERCIALENTRIESHECITY", seCaptions.sCity);
            _captions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            _captions.Add("HECOMMERCIALENTRIESHEPMMTID", seCaptions.sPaymentMethod);
            _captions.Add("HECOMMERCIALENTRIESHEAGNTID", seCaptions.sAgntID);
            _captions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVatStatusID);
            _captions.Add("HEDOCENTRIESHEVTEXID", seCaptions.sVatExemptionsID);
            _captions.Add("HECOMMERCIALENTRIESHEPRLSID", seCaptions.sPricelistID);
            _captions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            _captions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sSegment1);
            // The key is spelled HETVATVAL and, two lines below, HETTOTALVAL with a double T.
            // Aliases must match these spellings exactly, even though they reuse the flat
            // sDocVatVal and sDocTotalVal captions.
            _captions.Add("HECOMMERCIALENTRIESHETVATVAL", seCaptions.sDocVatVal);
            _captions.Add("HECOMMERCIALENTRIESHETOTALQTY", seCaptions.sTotalQty);
            _captions.Add("HECOMMERCIALENTRIESHETTOTALVAL", seCaptions.sDocTotalVal);
            // The HECENTLINES keys describe a single line: its number, warehouse, item, unit,
            // quantities, VAT, payment method, price, values, type and segments.
            _captions.Add("HECENTLINESHELINENUM", seCaptions.sLineNum);
            _captions.Add("HECENTLINESHECBWHID", seCaptions.sLineCompWarehouseID);
            _captions.Add("HECENTLINESHEITEMID", seCaptions.sItemID);
            _captions.Add("HECENTLINESHEAMSNTID", seCaptions.sMeasurementUnitID);
            // Quantities come as A and B pairs. The TRANSF pair below and the REJECTED pair at the
            // end follow the same A/B split.
            _captions.Add("HECENTLINESHEAQTY", seCaptions.sAQty);
            _captions.Add("HECENTLINESHEBQTY", seCaptions.sBQty);
            _captions.Add("HECENTLINESHETRANSFAQTY", seCaptions.sTransformedAQty);
            _captions.Add("HECENTLINESHETRANSFBQTY", seCaptions.sTransformedBQty);
            _captions.Add("HECENTLINESHEVTCTID", seCaptions.sVatClassesID);
            _captions.Add("HECENTLINESHEVATPERCENT", seCaptions.sVatPerc);
            _captions.Add("HECENTLINESHEPMMTID", seCaptions.sLinePaymentMethod);
            // HECENTLINESHEPRICE shares sPrice with the flat HEPRICE, and
            // HECENTLINESHETDISCLINEVAL shares sLineDiscVal with HELINEDISCVAL.
            _captions.Add("HECENTLINESHEPRICE", seCaptions.sPrice);
            _captions.Add("HECENTLINESHETGROSSVAL", seCaptions.sLineGrossVal);
            _captions.Add("HECENTLINESHETDISCLINEVAL", seCaptions.sLineDiscVal);
            _captions.Add("HECENTLINESHETVATVAL", seCaptions.sLineVatVal);
            _captions.Add("HECENTLINESHELINETYPE", seCaptions.sLineType);
            _captions.Add("HECENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            _captions.Add("HECENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            // HEDOCENTRIESHEID is captioned with the generic sID. Other id keys use more specific
            // resources.
            _captions.Add("HEDOCENTRIESHEID", seCaptions.sID);
            _captions.Add("HECENTLINESHEREJECTEDAQTY", seCaptions.sRejectedAQty);
            _captions.Add("HECENTLINESHEREJECTEDBQTY", seCaptions.sRejectedBQty);
            // The assignment comes after every Add. If any Add throws on a duplicate key, Captions
            // keeps its previous value rather than a partly filled dictionary.
            this.Properties.Captions = _captions;
        }
    }
}
