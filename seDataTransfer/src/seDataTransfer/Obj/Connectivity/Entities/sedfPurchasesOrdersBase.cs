/*
 * Configures the purchase-orders entity for transfer, building on the shared setup in
 * sedfEntityBase. Init lets the base initialise first, then sets a fixed internal name and a
 * description read from seResources. SetColumnCaptions also runs the base version first. It then
 * fills a new dictionary that maps 137 column-name keys to caption texts from seCaptions and
 * stores it in Properties.Captions. Several keys share one caption. Numbered column families get a
 * single format string with their index filled in.
 */
using System.Collections.Generic;
using  Poseidon.Base.Framework ;
using  Hercules.Base.Framework  ;
using  Poseidon.Base.System  ;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
		/// <summary>
		/// Represents the class [PURCHASESORDERS] that describes the purchases orders to be transferred
		/// </summary>
    public class sedfPurchasesOrdersBase:sedfEntityBase<sedfMasterProperties>
    {
        #region Implementation

        /// <summary>
        /// Initialize the purchases orders entity.
        /// </summary>
        public override void Init()
        {
            // The base setup runs before Name and Description are written, so these two
            // assignments come after anything the base assigns to the same properties.
            base.Init();
            // Name is a literal string, unlike Description, which comes from seResources; the
            // literal stays identical however the resources are resolved.
            this.Properties.Name = "PurchasesOrders";
            this.Properties.Description = seResources.sPurchasesOrders;
        }
        /// <summary>
        /// Produces the caption table for this entity: each entry pairs a column key with the text
        /// to show for it, and no other state is touched besides Properties.Captions.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // The inherited caption work runs first, and Captions is assigned only at the end of
            // this method, so this method's assignment is the later of the two.
            base.SetColumnCaptions();
            // A fresh dictionary is built on each call with the default string comparer, which is
            // ordinal and case-sensitive, so a key matches only a column name spelled with exactly
            // these upper-case letters. Dictionary.Add throws ArgumentException when a key is
            // added twice, so every key below must be distinct, while caption values may repeat
            // freely.
            Dictionary<string, string> dicUserDefCaptions = new Dictionary<string, string>();
            // Several keys map to the same caption. For example, HESUPPLIERID here and
            // HECOMMERCIALENTRIESHEBILLSPLRID further down both show seCaptions.sSplrID. This is
            // allowed because only keys must be unique.
            dicUserDefCaptions.Add("HEORDERDATE", seCaptions.sOrderDate);
            dicUserDefCaptions.Add("HESUPPLIERID", seCaptions.sSplrID);
            dicUserDefCaptions.Add("HEDOCCODE", seCaptions.sDocCode);
            dicUserDefCaptions.Add("HEDOCUMENTID", seCaptions.sDocID);
            dicUserDefCaptions.Add("HEDOCLINEID", seCaptions.sDocLineID);
            dicUserDefCaptions.Add("HETRANSKIND", seCaptions.sTransKind);
            dicUserDefCaptions.Add("HEDELIVMODE", seCaptions.sDeliveryMode);
            dicUserDefCaptions.Add("HELINEQTY1", seCaptions.sLineQty1);
            dicUserDefCaptions.Add("HELINEQTY2", seCaptions.sLineQty2);
            dicUserDefCaptions.Add("HEPRICE", seCaptions.sPrice);
            dicUserDefCaptions.Add("HELINEDISCVAL", seCaptions.sLineDiscVal);
            dicUserDefCaptions.Add("HELINEFPACLASS", seCaptions.sLineVatClass);
            dicUserDefCaptions.Add("HELINESTSPACEID", seCaptions.sLineStockSpaceID);
            dicUserDefCaptions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            dicUserDefCaptions.Add("HELINEWEIGHT", seCaptions.sLineWeight);
            dicUserDefCaptions.Add("HELINEVOL", seCaptions.sLineVol);
            dicUserDefCaptions.Add("HELINEDASM", seCaptions.sTarriff);
            dicUserDefCaptions.Add("HELINETAX", seCaptions.sLineTax);
            dicUserDefCaptions.Add("HELOTCODE", seCaptions.sLotCode);
            dicUserDefCaptions.Add("HELOTEND", seCaptions.sLotEnd);
            dicUserDefCaptions.Add("HELINEDISCPERC1", seCaptions.sLineDiscPerc1);
            dicUserDefCaptions.Add("HELINEDISCPERC2", seCaptions.sLineDiscPerc2);
            dicUserDefCaptions.Add("HESEARCHCODE", seCaptions.sSearchCode);
            dicUserDefCaptions.Add("HEITEMID", seCaptions.sItemID);
            dicUserDefCaptions.Add("HESIZEPOS", seCaptions.sSizePos);
            // The 24 colour-quantity keys share one format string, and the index is turned into
            // text and put in place of its placeholder: HECOLORQTY10 gets sColorQty with "10"
            // substituted. If sColorQty has no {0}, string.Format returns it unchanged and all 24
            // headers read alike. A placeholder index above {0} makes string.Format throw
            // FormatException, and the table is never stored.
            dicUserDefCaptions.Add("HECOLORQTY1", string.Format(seCaptions.sColorQty, 1.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY2", string.Format(seCaptions.sColorQty, 2.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY3", string.Format(seCaptions.sColorQty, 3.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY4", string.Format(seCaptions.sColorQty, 4.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY5", string.Format(seCaptions.sColorQty, 5.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY6", string.Format(seCaptions.sColorQty, 6.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY7", string.Format(seCaptions.sColorQty, 7.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY8", string.Format(seCaptions.sColorQty, 8.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY9", string.Format(seCaptions.sColorQty, 9.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY10", string.Format(seCaptions.sColorQty, 10.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY11", string.Format(seCaptions.sColorQty, 11.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY12", string.Format(seCaptions.sColorQty, 12.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY13", string.Format(seCaptions.sColorQty, 13.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY14", string.Format(seCaptions.sColorQty, 14.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY15", string.Format(seCaptions.sColorQty, 15.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY16", string.Format(seCaptions.sColorQty, 16.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY17", string.Format(seCaptions.sColorQty, 17.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY18", string.Format(seCaptions.sColorQty, 18.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY19", string.Format(seCaptions.sColorQty, 19.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY20", string.Format(seCaptions.sColorQty, 20.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY21", string.Format(seCaptions.sColorQty, 21.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY22", string.Format(seCaptions.sColorQty, 22.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY23", string.Format(seCaptions.sColorQty, 23.ToString()));
            dicUserDefCaptions.Add("HECOLORQTY24", string.Format(seCaptions.sColorQty, 24.ToString()));
            // The numbered family stops at HECOLORQTY24, so a twenty-fifth colour-quantity column
            // would get no entry from this table.
            dicUserDefCaptions.Add("HENOFPALAWID", seCaptions.sNoVatLawsID);
            dicUserDefCaptions.Add("HEBILLSPLRBRANCH", seCaptions.sSplrBranch);
            dicUserDefCaptions.Add("HEDELIVBRANCHID", seCaptions.sDeliveryBranchID);
            dicUserDefCaptions.Add("HEVATEXCLUDED", seCaptions.sVatExcluded);
            dicUserDefCaptions.Add("HEINSDATE", seCaptions.sInsertDate);
            // HEDOCID and HEDOCUMENTID are different keys that both show sDocID, so two columns
            // can carry the same visible header.
            dicUserDefCaptions.Add("HEDOCID", seCaptions.sDocID);
            dicUserDefCaptions.Add("HEEXPKIND1", seCaptions.sExpKind1);
            dicUserDefCaptions.Add("HEEXPKIND2", seCaptions.sExpKind2);
            dicUserDefCaptions.Add("HEEXPVALUE1", seCaptions.sExpValue1);
            dicUserDefCaptions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            // The four payment-ID keys use the same substitution as the colour quantities:
            // HEPAYID3 gets sPayID with "3" in its placeholder.
            dicUserDefCaptions.Add("HEPAYID1", string.Format(seCaptions.sPayID, 1.ToString()));
            dicUserDefCaptions.Add("HEPAYID2", string.Format(seCaptions.sPayID, 2.ToString()));
            dicUserDefCaptions.Add("HEPAYID3", string.Format(seCaptions.sPayID, 3.ToString()));
            dicUserDefCaptions.Add("HEPAYID4", string.Format(seCaptions.sPayID, 4.ToString()));
            dicUserDefCaptions.Add("HEDOCUMENTSTORE", seCaptions.sDocStore);
            dicUserDefCaptions.Add("HESALESMANID", seCaptions.sSalesmanid);
            dicUserDefCaptions.Add("HEDOCPAYMENTCODE", seCaptions.sDocPaymentCode);
            dicUserDefCaptions.Add("HEFOREIGNCURCODE", seCaptions.sForeignCurCode);
            dicUserDefCaptions.Add("HEFOREIGNCURVAL", seCaptions.sForeignCurVal);
            dicUserDefCaptions.Add("HEDOCGRROSSVAL", seCaptions.sDocGrossVal);
            dicUserDefCaptions.Add("HEDOCDISCPERC", seCaptions.sDocDiscPerc);
            dicUserDefCaptions.Add("HEDELIVADDR", seCaptions.sDeliveryAddress);
            dicUserDefCaptions.Add("HESOEECEXP", seCaptions.sChargesDomestic);
            dicUserDefCaptions.Add("HESOCONVFROM", seCaptions.sDateConvFrom);
            dicUserDefCaptions.Add("HESOCONVTO", seCaptions.sDateConvTo);
            dicUserDefCaptions.Add("HESOEECDATE", seCaptions.sEECDate);
            // Dictionary<TKey,TValue> does not guarantee enumeration order, so the order of these
            // Add calls should not be relied on as a column order. Grouping them here only keeps
            // related keys together for reading.
            dicUserDefCaptions.Add("HEDOCENTRIESHEID", seCaptions.sID);
            dicUserDefCaptions.Add("HEDOCENTRIESHECMBRID", seCaptions.sCompBranchID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHECBWHID", seCaptions.sCompWarehouseID);
            dicUserDefCaptions.Add("HECOMMDOCTYPESCODE", seCaptions.sCommDocTypeCode);
            dicUserDefCaptions.Add("HECOMMDOCTYPESNAME", seCaptions.sCommDocTypeName);
            dicUserDefCaptions.Add("HEDOCSERIESCODE", seCaptions.sDocSeriesCode);
            dicUserDefCaptions.Add("HEDOCSERIESNAME", seCaptions.sDocSeriesName);
            dicUserDefCaptions.Add("HEDOCENTRIESHECREATIONUSRSID", seCaptions.sCreationUserID);
            dicUserDefCaptions.Add("HEDOCENTRIESHEENTRYDATE", seCaptions.sEntryDate);
            dicUserDefCaptions.Add("HEDOCENTRIESHEOFFICIALDATE", seCaptions.sOfficialDate);
            dicUserDefCaptions.Add("HEDOCENTRIESHEOFFICIALDATETIME", seCaptions.sOfficialDateTime);
            dicUserDefCaptions.Add("HEDOCENTRIESHECREATIONDATE", seCaptions.sCreationDate);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEEXECUTIONDATE", seCaptions.sExecutionDate);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEBILLSPLRID", seCaptions.sSplrID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEBILLSPBRID", seCaptions.sSpbrID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEORDEREDSPLRID", seCaptions.sOrderedSplID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEORDEREDSPBRID", seCaptions.sOrderedSplBrID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETRANSCURRID", seCaptions.sCurrencyID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEEXRATEBOOK", seCaptions.sExRateBook);
            dicUserDefCaptions.Add("HEDOCENTRIESHEISPRINTED", seCaptions.sIsPrinted);
            dicUserDefCaptions.Add("HEDOCENTRIESHETRANSFORMED", seCaptions.sTransformed);
            dicUserDefCaptions.Add("HEDOCENTRIESHESTATUS", seCaptions.sStatus);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHPMID", seCaptions.sShippingMethod);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETPURID", seCaptions.sTransportPurpose);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETRMNID", seCaptions.sTransportMean);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHIPTOCSTMID", seCaptions.sShipToCstmID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHIPTOSPLRID", seCaptions.sShipToSplrID);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHESHIPTOSPBRID", seCaptions.sShipToSpbrID);
            dicUserDefCaptions.Add("HEDOCENTRIESHEDOCNUM", seCaptions.sDocNum);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEPMMTID", seCaptions.sPaymentMethod);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHEAGNTID", seCaptions.sAgntID);
            dicUserDefCaptions.Add("HEDOCENTRIESHEVTSTID", seCaptions.sVatStatusID);
            dicUserDefCaptions.Add("HEDOCENTRIESHEVTEXID", seCaptions.sVatExemptionsID);
            dicUserDefCaptions.Add("HEDOCENTRIESHEREMARKS", seCaptions.sRemarks);
            dicUserDefCaptions.Add("HEDOCENTRIESHESEGM01ID", seCaptions.sSegment1);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETVATVAL", seCaptions.sDocVatVal);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETOTALQTY", seCaptions.sTotalQty);
            dicUserDefCaptions.Add("HECOMMERCIALENTRIESHETTOTALVAL", seCaptions.sDocTotalVal);
            // Line-level keys reuse captions already given to flat keys. HECENTLINESHEITEMID
            // shares sItemID with HEITEMID, HECENTLINESHEPRICE shares sPrice with HEPRICE, and
            // HECENTLINESHETDISCLINEVAL shares sLineDiscVal with HELINEDISCVAL. A header text
            // alone therefore does not say which key it came from.
            dicUserDefCaptions.Add("HECENTLINESHELINENUM", seCaptions.sLineNum);
            dicUserDefCaptions.Add("HECENTLINESHECBWHID", seCaptions.sLineCompWarehouseID);
            dicUserDefCaptions.Add("HECENTLINESHEITEMID", seCaptions.sItemID);
            dicUserDefCaptions.Add("HECENTLINESHEAMSNTID", seCaptions.sMeasurementUnitID);
            dicUserDefCaptions.Add("HECENTLINESHEAQTY", seCaptions.sQtyA);
            dicUserDefCaptions.Add("HECENTLINESHEBQTY", seCaptions.sQtyB);
            dicUserDefCaptions.Add("HECENTLINESHETRANSFAQTY", seCaptions.sTransformedAQty);
            dicUserDefCaptions.Add("HECENTLINESHETRANSFBQTY", seCaptions.sTransformedBQty);
            dicUserDefCaptions.Add("HECENTLINESHEVTCTID", seCaptions.sVatClassesID);
            dicUserDefCaptions.Add("HECENTLINESHEVATPERCENT", seCaptions.sVatPerc);
            dicUserDefCaptions.Add("HECENTLINESHEPMMTID", seCaptions.sLinePaymentMethod);
            dicUserDefCaptions.Add("HECENTLINESHEPRICE", seCaptions.sPrice);
            dicUserDefCaptions.Add("HECENTLINESHETGROSSVAL", seCaptions.sLineGrossVal);
            dicUserDefCaptions.Add("HECENTLINESHETDISCLINEVAL", seCaptions.sLineDiscVal);
            dicUserDefCaptions.Add("HECENTLINESHETVATVAL", seCaptions.sLineVatVal);
            dicUserDefCaptions.Add("HECENTLINESHELINETYPE", seCaptions.sLineType);
            dicUserDefCaptions.Add("HECENTLINESHESEGM01ID", seCaptions.sLineSegment1);
            dicUserDefCaptions.Add("HECENTLINESHESEGM02ID", seCaptions.sLineSegment2);
            // These two text-ID keys sit among the line keys but are flat keys with their own
            // captions. Adding one with a spelling already used above would throw at this point.
            dicUserDefCaptions.Add("HEDOCTEXTID", seCaptions.sTextid);
            dicUserDefCaptions.Add("HELINETEXTID", seCaptions.sLineTextID);
            dicUserDefCaptions.Add("HECENTLINESHEREJECTEDAQTY", seCaptions.sRejectedAQty);
            dicUserDefCaptions.Add("HECENTLINESHEREJECTEDBQTY", seCaptions.sRejectedBQty);

            // The table is handed over in one assignment after every Add has succeeded. If any Add
            // or Format call above throws, this line is never reached and Captions keeps whatever
            // the base call left.
            this.Properties.Captions = dicUserDefCaptions;
        }

        #endregion
    }
}
