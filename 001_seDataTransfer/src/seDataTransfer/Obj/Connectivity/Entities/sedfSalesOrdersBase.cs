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
        public sedfSalesOrdersBase() : base() { }

        public override void Init()
        {
            base.Init();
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
            base.SetColumnCaptions();
            Dictionary<string, string> _captions = new Dictionary<string, string>();
            _captions.Add("HEORDERDATE", seResources.seCaptions.sOrderDate);
            _captions.Add("HECUSTOMERID", seResources.seCaptions.sCstmID);
            _captions.Add("HEDOCCODE", seResources.seCaptions.sDocCode);
            _captions.Add("HEDOCUMENTID", seResources.seCaptions.sDocID);
            _captions.Add("HEDOCLINEID", seResources.seCaptions.sDocLineID);
            _captions.Add("HETRANSKIND", seResources.seCaptions.sTransKind);
            _captions.Add("HEDELIVMODE", seResources.seCaptions.sDeliveryMode);
            _captions.Add("HELINEQTY1", seResources.seCaptions.sLineQty1);
            _captions.Add("HELINEQTY2", seResources.seCaptions.sLineQty2);
            _captions.Add("HEPRICE", seResources.seCaptions.sPrice);
            _captions.Add("HELINEDISCVAL", seResources.seCaptions.sLineDiscVal);
            _captions.Add("HELINEFPACLASS", seResources.seCaptions.sLineVatClass);
            _captions.Add("HELINESTSPACEID", seResources.seCaptions.sLineStockSpaceID);
            _captions.Add("HELINECOMMENT", seResources.seCaptions.sLinecomment);
            _captions.Add("HELINEWEIGHT", seResources.seCaptions.sLineWeight);
            _captions.Add("HELINEVOL", seResources.seCaptions.sLineVol);
            _captions.Add("HELINEDASM", seResources.seCaptions.sTarriff);
            _captions.Add("HELINETAX", seResources.seCaptions.sLineTax);
            _captions.Add("HELOTCODE", seResources.seCaptions.sLotCode);
            _captions.Add("HELOTEND", seResources.seCaptions.sLotEnd);
            _captions.Add("HELINEDISCPERC1", seResources.seCaptions.sLineDiscPerc1);
            _captions.Add("HELINEDISCPERC2", seResources.seCaptions.sLineDiscPerc2);
            _captions.Add("HESEARCHCODE", seResources.seCaptions.sSearchCode);
            _captions.Add("HEITEMID", seResources.seCaptions.sItemID);
            _captions.Add("HESIZEPOS", seResources.seCaptions.sSizePos);
            // The 24 colour quantity captions come from one format resource that takes the
            // position as its argument. HECOLORQTY5 gets sColorQty with "5" filled in, and any
            // count change must keep key and number in step.
            _captions.Add("HECOLORQTY1", string.Format(seResources.seCaptions.sColorQty, (1).ToString()));
            _captions.Add("HECOLORQTY2", string.Format(seResources.seCaptions.sColorQty, (2).ToString()));
            _captions.Add("HECOLORQTY3", string.Format(seResources.seCaptions.sColorQty, (3).ToString()));
            _captions.Add("HECOLORQTY4", string.Format(seResources.seCaptions.sColorQty, (4).ToString()));
            _captions.Add("HECOLORQTY5", string.Format(seResources.seCaptions.sColorQty, (5).ToString()));
            _captions.Add("HECOLORQTY6", string.Format(seResources.seCaptions.sColorQty, (6).ToString()));
            _captions.Add("HECOLORQTY7", string.Format(seResources.seCaptions.sColorQty, (7).ToString()));
            _captions.Add("HECOLORQTY8", string.Format(seResources.seCaptions.sColorQty, (8).ToString()));
            _captions.Add("HECOLORQTY9", string.Format(seResources.seCaptions.sColorQty, (9).ToString()));
            _captions.Add("HECOLORQTY10", string.Format(seResources.seCaptions.sColorQty, (10).ToString()));
            _captions.Add("HECOLORQTY11", string.Format(seResources.seCaptions.sColorQty, (11).ToString()));
            _captions.Add("HECOLORQTY12", string.Format(seResources.seCaptions.sColorQty, (12).ToString()));
            _captions.Add("HECOLORQTY13", string.Format(seResources.seCaptions.sColorQty, (13).ToString()));
            _captions.Add("HECOLORQTY14", string.Format(seResources.seCaptions.sColorQty, (14).ToString()));
            _captions.Add("HECOLORQTY15", string.Format(seResources.seCaptions.sColorQty, (15).ToString()));
            _captions.Add("HECOLORQTY16", string.Format(seResources.seCaptions.sColorQty, (16).ToString()));
            _captions.Add("HECOLORQTY17", string.Format(seResources.seCaptions.sColorQty, (17).ToString()));
            _captions.Add("HECOLORQTY18", string.Format(seResources.seCaptions.sColorQty, (18).ToString()));
            _captions.Add("HECOLORQTY19", string.Format(seResources.seCaptions.sColorQty, (19).ToString()));
            _captions.Add("HECOLORQTY20", string.Format(seResources.seCaptions.sColorQty, (20).ToString()));
            _captions.Add("HECOLORQTY21", string.Format(seResources.seCaptions.sColorQty, (21).ToString()));
            _captions.Add("HECOLORQTY22", string.Format(seResources.seCaptions.sColorQty, (22).ToString()));
            _captions.Add("HECOLORQTY23", string.Format(seResources.seCaptions.sColorQty, (23).ToString()));
            _captions.Add("HECOLORQTY24", string.Format(seResources.seCaptions.sColorQty, (24).ToString()));
            _captions.Add("HENOFPALAWID", seResources.seCaptions.sNoVatLawsID);
            _captions.Add("HEBILLCSTMBRANCH", seResources.seCaptions.sCstmBranch);
            _captions.Add("HEDELIVBRANCHID", seResources.seCaptions.sDeliveryBranchID);
            _captions.Add("HEVATEXCLUDED", seResources.seCaptions.sVatExcluded);
            _captions.Add("HEINSDATE", seResources.seCaptions.sInsertDate);
            _captions.Add("HEDOCID", seResources.seCaptions.sDocID);
            _captions.Add("HEEXPKIND1", seResources.seCaptions.sExpKind1);
            _captions.Add("HEEXPKIND2", seResources.seCaptions.sExpKind2);
            _captions.Add("HEEXPVALUE1", seResources.seCaptions.sExpValue1);
            _captions.Add("HEEXPVALUE2", seResources.seCaptions.sExpValue2);
            // Five payment id slots are built the same way from sPayID, numbered 1 to 5.
            _captions.Add("HEPAYID1", string.Format(seResources.seCaptions.sPayID, (1).ToString()));
            _captions.Add("HEPAYID2", string.Format(seResources.seCaptions.sPayID, (2).ToString()));
            _captions.Add("HEPAYID3", string.Format(seResources.seCaptions.sPayID, (3).ToString()));
            _captions.Add("HEPAYID4", string.Format(seResources.seCaptions.sPayID, (4).ToString()));
            _captions.Add("HEPAYID5", string.Format(seResources.seCaptions.sPayID, (5).ToString()));
            _captions.Add("HEDOCUMENTSTORE", seResources.seCaptions.sDocStore);
            _captions.Add("HESALESMANID", seResources.seCaptions.sSalesmanid);
            _captions.Add("HEDOCPAYMENTCODE", seResources.seCaptions.sDocPaymentCode);
            _captions.Add("HEFOREIGNCURCODE", seResources.seCaptions.sForeignCurCode);
            _captions.Add("HEFOREIGNCURVAL", seResources.seCaptions.sForeignCurVal);
            // The key spells GRROSS with a double R. The query aliases in derived classes must use
            // this exact spelling, or the column gets no caption.
            _captions.Add("HEDOCGRROSSVAL", seResources.seCaptions.sDocGrossVal);
            // HEDOCDISCPERC and HEDOCDISCOUNTPERC are separate keys that share the sDocDiscPerc
            // caption.
            _captions.Add("HEDOCDISCPERC", seResources.seCaptions.sDocDiscPerc);
            _captions.Add("HEDELIVADDR", seResources.seCaptions.sDeliveryAddress);
            _captions.Add("HESOEECEXP", seResources.seCaptions.sChargesDomestic);
            _captions.Add("HESOCONVFROM", seResources.seCaptions.sDateConvFrom);
            _captions.Add("HESOCONVTO", seResources.seCaptions.sDateConvTo);
            _captions.Add("HESOEECDATE", seResources.seCaptions.sEECDate);
            _captions.Add("HEDELIVDATE", seResources.seCaptions.sDeliveryDate);
            _captions.Add("HESOAFM", seResources.seCaptions.sTIN);
            _captions.Add("HEDOCDISCOUNTPERC", seResources.seCaptions.sDocDiscPerc);
            _captions.Add("HEDOCDISCVALUE", seResources.seCaptions.sDocDiscVal);
            _captions.Add("HEDOCVATVAL", seResources.seCaptions.sDocVatVal);
            _captions.Add("HEDOCTOTVAL", seResources.seCaptions.sDocTotalVal);
            _captions.Add("HEDOCCOSTVAL", seResources.seCaptions.sDocCostVal);
            _captions.Add("HEDOCSALCOMMISION", seResources.seCaptions.sDocSalesCommission);
            _captions.Add("HEDOCTEXTID", seResources.seCaptions.sTextid);
            _captions.Add("HELINETEXTID", seResources.seCaptions.sLineTextID);
            _captions.Add("HEDOCISPRINTED", seResources.seCaptions.sIsPrinted);
            _captions.Add("HEDOCSTATUS", seResources.seCaptions.sStatus);
            _captions.Add("HEDOCRELCODE", seResources.seCaptions.sDocRelCode);
            _captions.Add("HEDOCJUSTIFICATION", seResources.seCaptions.sDocJustification);
            _captions.Add("HEDOCCOVEREDVAL", seResources.seCaptions.sDocCoveredVal);
            _captions.Add("HEDOCVATRATE", seResources.seCaptions.sDocVatRate);
            // HEDOCVEHICLE and HECOMMERCIALENTRIESHETRMNID both use the sTransportMean caption.
            _captions.Add("HEDOCVEHICLE", seResources.seCaptions.sTransportMean);
            _captions.Add("HESENTCUSTOMERID", seResources.seCaptions.sSentCustomerID);
            _captions.Add("HEDOCENTRIESHECMBRID", seResources.seCaptions.sCompBranchID);
            _captions.Add("HECOMMERCIALENTRIESHECBWHID", seResources.seCaptions.sCompWarehouseID);
            _captions.Add("HECOMMDOCTYPESCODE", seResources.seCaptions.sCommDocTypeCode);
            _captions.Add("HECOMMDOCTYPESNAME", seResources.seCaptions.sCommDocTypeName);
            _captions.Add("HEDOCSERIESCODE", seResources.seCaptions.sDocSeriesCode);
            _captions.Add("HEDOCSERIESNAME", seResources.seCaptions.sDocSeriesName);
            _captions.Add("HEDOCENTRIESHECREATIONUSRSID", seResources.seCaptions.sCreationUserID);
            _captions.Add("HEDOCENTRIESHEENTRYDATE", seResources.seCaptions.sEntryDate);
            _captions.Add("HEDOCENTRIESHEOFFICIALDATE", seResources.seCaptions.sOfficialDate);
            _captions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seResources.seCaptions.sOfficialDateTime);
            _captions.Add("HEDOCENTRIESHECREATIONDATE", seResources.seCaptions.sCreationDate);
            _captions.Add("HECOMMERCIALENTRIESHEEXECUTIONDATE", seResources.seCaptions.sExecutionDate);
            _captions.Add("HECOMMERCIALENTRIESHEBILLCSTMID", seResources.seCaptions.sCstmID);
            _captions.Add("HECOMMERCIALENTRIESHEBILLCSBRID", seResources.seCaptions.sCsbrID);
            _captions.Add("HECOMMERCIALENTRIESHEORDEREDCSTMID", seResources.seCaptions.sOrderdCstmrID);
            _captions.Add("HECOMMERCIALENTRIESHEORDEREDCSBRID", seResources.seCaptions.sOrderedCstmrBrnchID);
            _captions.Add("HECOMMERCIALENTRIESHETRANSCURRID", seResources.seCaptions.sCurrencyID);
            _captions.Add("HECOMMERCIALENTRIESHEEXRATEBOOK", seResources.seCaptions.sExRateBook);
            _captions.Add("HEDOCENTRIESHEISPRINTED", seResources.seCaptions.sIsPrinted);
            _captions.Add("HEDOCENTRIESHESTATUS", seResources.seCaptions.sStatus);
            _captions.Add("HEDOCENTRIESHETRANSFORMED", seResources.seCaptions.sTransformed);
            _captions.Add("HECOMMERCIALENTRIESHESHPMID", seResources.seCaptions.sShippingMethod);
            _captions.Add("HECOMMERCIALENTRIESHETPURID", seResources.seCaptions.sTransportPurpose);
            _captions.Add("HECOMMERCIALENTRIESHETRMNID", seResources.seCaptions.sTransportMean);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOTRADERTYPE", seResources.seCaptions.sShipToTraderType);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOCSTMID", seResources.seCaptions.sShipToCstmID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOCSBRID", seResources.seCaptions.sShipToCsbrID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOSPLRID", seResources.seCaptions.sShipToSplrID);
            _captions.Add("HECOMMERCIALENTRIESHESHIPTOSPBRID", seResources.seCaptions.sShipToSpbrID);
            _captions.Add("HECOMMERCIALENTRIESHESTREET", seResources.seCaptions.sStreet);
            _captions.Add("HECOMMERCIALENTRIESHESTREETNUMBER", seResources.seCaptions.sStreetNumber);
            _captions.Add("HECOMMERCIALENTRIESHEPOSTALCODE", seResources.seCaptions.sPostalcode);
            _captions.Add("HECOMMERCIALENTRIESHECITY", seResources.seCaptions.sCity);
            _captions.Add("HEDOCENTRIESHEDOCNUM", seResources.seCaptions.sDocNum);
            _captions.Add("HECOMMERCIALENTRIESHEPMMTID", seResources.seCaptions.sPaymentMethod);
            _captions.Add("HECOMMERCIALENTRIESHEAGNTID", seResources.seCaptions.sAgntID);
            _captions.Add("HEDOCENTRIESHEVTSTID", seResources.seCaptions.sVatStatusID);
            _captions.Add("HEDOCENTRIESHEVTEXID", seResources.seCaptions.sVatExemptionsID);
            _captions.Add("HECOMMERCIALENTRIESHEPRLSID", seResources.seCaptions.sPricelistID);
            _captions.Add("HEDOCENTRIESHEREMARKS", seResources.seCaptions.sRemarks);
            _captions.Add("HEDOCENTRIESHESEGM01ID", seResources.seCaptions.sSegment1);
            _captions.Add("HECOMMERCIALENTRIESHETVATVAL", seResources.seCaptions.sDocVatVal);
            _captions.Add("HECOMMERCIALENTRIESHETOTALQTY", seResources.seCaptions.sTotalQty);
            _captions.Add("HECOMMERCIALENTRIESHETTOTALVAL", seResources.seCaptions.sDocTotalVal);
            _captions.Add("HECENTLINESHELINENUM", seResources.seCaptions.sLineNum);
            _captions.Add("HECENTLINESHECBWHID", seResources.seCaptions.sLineCompWarehouseID);
            _captions.Add("HECENTLINESHEITEMID", seResources.seCaptions.sItemID);
            _captions.Add("HECENTLINESHEAMSNTID", seResources.seCaptions.sMeasurementUnitID);
            _captions.Add("HECENTLINESHEAQTY", seResources.seCaptions.sAQty);
            _captions.Add("HECENTLINESHEBQTY", seResources.seCaptions.sBQty);
            _captions.Add("HECENTLINESHETRANSFAQTY", seResources.seCaptions.sTransformedAQty);
            _captions.Add("HECENTLINESHETRANSFBQTY", seResources.seCaptions.sTransformedBQty);
            _captions.Add("HECENTLINESHEVTCTID", seResources.seCaptions.sVatClassesID);
            _captions.Add("HECENTLINESHEVATPERCENT", seResources.seCaptions.sVatPerc);
            _captions.Add("HECENTLINESHEPMMTID", seResources.seCaptions.sLinePaymentMethod);
            _captions.Add("HECENTLINESHEPRICE", seResources.seCaptions.sPrice);
            _captions.Add("HECENTLINESHETGROSSVAL", seResources.seCaptions.sLineGrossVal);
            _captions.Add("HECENTLINESHETDISCLINEVAL", seResources.seCaptions.sLineDiscVal);
            _captions.Add("HECENTLINESHETVATVAL", seResources.seCaptions.sLineVatVal);
            _captions.Add("HECENTLINESHELINETYPE", seResources.seCaptions.sLineType);
            _captions.Add("HECENTLINESHESEGM01ID", seResources.seCaptions.sLineSegment1);
            _captions.Add("HECENTLINESHESEGM02ID", seResources.seCaptions.sLineSegment2);
            // HEDOCENTRIESHEID is captioned with the generic sID. Other id keys use more specific
            // resources.
            _captions.Add("HEDOCENTRIESHEID", seResources.seCaptions.sID);
            _captions.Add("HECENTLINESHEREJECTEDAQTY", seResources.seCaptions.sRejectedAQty);
            _captions.Add("HECENTLINESHEREJECTEDBQTY", seResources.seCaptions.sRejectedBQty);
            this.Properties.Captions = _captions;
        }
    }
}
