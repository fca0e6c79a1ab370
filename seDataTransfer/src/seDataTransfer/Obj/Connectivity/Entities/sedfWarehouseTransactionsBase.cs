/*
 * Configures the warehouse-transactions entity for transfer in the same two steps as the other
 * entities derived from sedfEntityBase. Init runs the base setup, then fixes the internal name and
 * reads the description from seResources. SetColumnCaptions runs the base version, fills a new
 * dictionary with 142 column-name keys and their seCaptions texts, and assigns it to
 * Properties.Captions. Three numbered families, accumulator flags, price numbers and colours, take
 * one format string each and have their index substituted. Each call builds its own dictionary, so
 * keys that also appear in the purchase-orders table do not collide.
 */
using System.Collections.Generic;

using  Poseidon.Base.Framework ;
using  Hercules.Base.Framework  ;
using Poseidon.Base.System;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Represents the class [WAREHOUSE TRANSACTIONS] that describes the warehouse transactions to be transferred
    /// </summary>
    public class sedfWarehouseTransactionsBase : sedfEntityBase<sedfMasterProperties>
    {
        #region Implementation

        /// <summary>
        /// Initialize the warehouse transactions entity.
        /// </summary>
        public override void Init()
        {
            // The base initialisation comes first, so the Name and Description set next are
            // written after anything it assigns to them.
            base.Init();
            // The name is a literal rather than a resource, so it does not change with how
            // seResources is resolved. Only Description below comes from resources.
            this.Properties.Name = "WarehouseTransactions";
            this.Properties.Description = seResources.sWarehouseTransactions;
        }
        /// <summary>
        /// Fills the key-to-caption table for warehouse transactions. Properties.Captions is the
        /// only state this method writes itself.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Base captions are handled before the table is built. Captions is assigned at the
            // very end, so the value written here is the later one within this method.
            base.SetColumnCaptions();
            // A new dictionary with the default ordinal, case-sensitive comparer is created on
            // each call. HEITEMID therefore matches only that exact upper-case spelling. A
            // repeated key makes Add throw ArgumentException and aborts the method before Captions
            // is set.
            Dictionary<string, string> dicUserDefCaptions = new Dictionary<string, string>();
            // Keys such as HEITEMID, HEPRICE, HEDOCCODE and HESEARCHCODE also appear in the
            // purchase-orders table. That is fine because each entity owns a separate dictionary
            // instance, so only duplicates within this one method matter.
            dicUserDefCaptions.Add("HETRANSID", seCaptions.sTransID);
            dicUserDefCaptions.Add("HETRANSDATE", seCaptions.sTransDate);
            dicUserDefCaptions.Add("HEITEMID", seCaptions.sItemID);
            dicUserDefCaptions.Add("HETRANSKIND", seCaptions.sTransKind);
            dicUserDefCaptions.Add("HEDOCCODE", seCaptions.sDocCode);
            dicUserDefCaptions.Add("HEWAREHOUSEID", seCaptions.sWarehouseID);
            dicUserDefCaptions.Add("HECUSTSUPLID", seCaptions.sCstmSplrID);
            dicUserDefCaptions.Add("HEAQTY", seCaptions.sAQty);
            dicUserDefCaptions.Add("HEBQTY", seCaptions.sBQty);
            dicUserDefCaptions.Add("HEPRICE", seCaptions.sPrice);
            dicUserDefCaptions.Add("HEDISCPERC", seCaptions.sDiscperc);
            dicUserDefCaptions.Add("HEVALUE", seCaptions.sValue);
            dicUserDefCaptions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            dicUserDefCaptions.Add("HELINECOMMENT2", seCaptions.sLinecomment2);
            dicUserDefCaptions.Add("HESALESMANID", seCaptions.sSalesmanid);
            dicUserDefCaptions.Add("HEFOREIGNCUR", seCaptions.sForeignCur);
            dicUserDefCaptions.Add("HEFORIGNCURPRICE", seCaptions.sForeignCurPrice);
            dicUserDefCaptions.Add("HEFOREIGNCURVALUE", seCaptions.sForeignCurVal);
            dicUserDefCaptions.Add("HEFROMFILE", seCaptions.sFromFile);
            dicUserDefCaptions.Add("HEFROMFILEDESCR", seCaptions.sFromFileDescr);
            dicUserDefCaptions.Add("HEISPRINTED", seCaptions.sIsPrinted);
            dicUserDefCaptions.Add("HEVATCLASSID", seCaptions.sVatClassesID);
            dicUserDefCaptions.Add("HEFROMGROUPSET", seCaptions.sFromGroupSet);
            dicUserDefCaptions.Add("HEDOCUMENTID", seCaptions.sDocID);
            dicUserDefCaptions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            dicUserDefCaptions.Add("HEUSERID", seCaptions.sUserID);
            dicUserDefCaptions.Add("HEGLUPDATED", seCaptions.sAccountingUpdate);
            dicUserDefCaptions.Add("HELOTDELETE", seCaptions.sLotDelete);
            dicUserDefCaptions.Add("HETHIRDPART", seCaptions.sThirdPart);
            dicUserDefCaptions.Add("HEFILLER1", seCaptions.sFiller);
            dicUserDefCaptions.Add("HELOTCODE", seCaptions.sLotCode);
            dicUserDefCaptions.Add("HELOTDATE", seCaptions.sLotDate);
            dicUserDefCaptions.Add("HECOSTVAL", seCaptions.sCostVal);
            dicUserDefCaptions.Add("HEDATETIME", seCaptions.sDateTime);
            dicUserDefCaptions.Add("HECOSTEXPENCES", seCaptions.sCostExpences);
            dicUserDefCaptions.Add("HEWEIGHT", seCaptions.sWeight);
            dicUserDefCaptions.Add("HEVOLUME", seCaptions.sVolume);
            dicUserDefCaptions.Add("HEDASMCLASS", seCaptions.sTarriffClass);
            dicUserDefCaptions.Add("HEEFK", seCaptions.sExciseTax);
            dicUserDefCaptions.Add("HEDOCLINE", seCaptions.sDocLine);
            dicUserDefCaptions.Add("HEEXPENCES", seCaptions.sExpences);
            dicUserDefCaptions.Add("HEFCURDOCEXP", seCaptions.sForeignCurDocExpenses);
            dicUserDefCaptions.Add("HEWHOLESALEMARKUP", seCaptions.sWholesalesmarkup);
            dicUserDefCaptions.Add("HERETAILMARKUP", seCaptions.sRetailmarkup);
            dicUserDefCaptions.Add("HEPRODID", seCaptions.sProductionID);
            dicUserDefCaptions.Add("HEVATVAL", seCaptions.sVatValue);
            dicUserDefCaptions.Add("HESEARCHCODE", seCaptions.sSearchCode);
            dicUserDefCaptions.Add("HETEXTFILEID", seCaptions.sTextFileID);
            dicUserDefCaptions.Add("HESALESDOCID", seCaptions.sSalesDocID);

            // Separate document-ID keys exist for sales, purchases, cost and production files, and
            // each maps to its own caption, so none of them share a header.
            dicUserDefCaptions.Add("HEBUYDOCID", seCaptions.sPurchasesDocID);
            dicUserDefCaptions.Add("HECOSTFILEID", seCaptions.sCostFileID);

            dicUserDefCaptions.Add("HEPRODUCTIONFILEID", seCaptions.sProductionFileID);
            dicUserDefCaptions.Add("HEPRODUCTIONLINEID", seCaptions.sProductionLineID);
            dicUserDefCaptions.Add("HEINPUTQUANTFLAG", seCaptions.sInputQtyFlag);
            dicUserDefCaptions.Add("HEINPUTVALFLAG", seCaptions.sInputValFlag);
            dicUserDefCaptions.Add("HEOUTPUTQUANTFLAG", seCaptions.sOutputQtyFlag);
            dicUserDefCaptions.Add("HEOUTVALFLAG", seCaptions.sOutputValFlag);
            dicUserDefCaptions.Add("HECANCELEDFLAG", seCaptions.sCanceled);
            dicUserDefCaptions.Add("HEISCANCELINGFLAG", seCaptions.sIsCancelingFlag);
            dicUserDefCaptions.Add("HEFLAGSSET", seCaptions.sFlagsSet);
            dicUserDefCaptions.Add("HEFMATERPERCENT", seCaptions.sMiscellaneousImpuritiesPerc);
            dicUserDefCaptions.Add("HEHUMIDPERCENT", seCaptions.sΗummidityPerc);
            dicUserDefCaptions.Add("HEPACKAGE1", seCaptions.sPackage1);
            dicUserDefCaptions.Add("HEPACKAGEAWEIGHT", seCaptions.sPackageWeight1);
            dicUserDefCaptions.Add("HEPACKAGE2", seCaptions.sPackage2);
            dicUserDefCaptions.Add("HEPACKAGEBWEIGHT", seCaptions.sPackageWeight2);
            dicUserDefCaptions.Add("HESETGROUPPOS", seCaptions.sSetGroupPosition);
            dicUserDefCaptions.Add("HESETGRPDOCID", seCaptions.sSetGroupDocID);
            dicUserDefCaptions.Add("HEDISTRICT", seCaptions.sDistrict);
            dicUserDefCaptions.Add("HEMUNICIPALITY", seCaptions.sMunicipality);
            dicUserDefCaptions.Add("HEKALLIERG", seCaptions.sCultivationCode);
            dicUserDefCaptions.Add("HECAUSE", seCaptions.sCause);
            dicUserDefCaptions.Add("HECUSTOMERBRANCH", seCaptions.sCstmBranch);

            // Flag columns start here. Each flag key gets its own caption, and HEREVFLAG is shown
            // with sNegativeSign, so the caption text need not echo the key name.
            dicUserDefCaptions.Add("HEMOVEFLAG", seCaptions.sMoveFlag);
            dicUserDefCaptions.Add("HEREVFLAG", seCaptions.sNegativeSign);
            dicUserDefCaptions.Add("HEINFLAG", seCaptions.sInFlag);
            dicUserDefCaptions.Add("HEOUTFLAG", seCaptions.sOutFlag);
            dicUserDefCaptions.Add("HEDATEFLAG", seCaptions.sDateFlag);
            dicUserDefCaptions.Add("HECOSTFLAG", seCaptions.sCostFlag);
            dicUserDefCaptions.Add("HESALESPRICEFLAG", seCaptions.sSalesPriceFlag);
            dicUserDefCaptions.Add("HEISQTYFLAG", seCaptions.sIsQty);
            dicUserDefCaptions.Add("HEISVALUEFLAG", seCaptions.sIsValue);
            dicUserDefCaptions.Add("HEPENDSALORDFLAG", seCaptions.sPendSalesOrdersFlag);
            dicUserDefCaptions.Add("HEPENDBUYORDFLAG", seCaptions.sPendPurchasesOrdersFlag);
            dicUserDefCaptions.Add("HEUSECOSTVLFLAG", seCaptions.sUseCostValueFlag);
            dicUserDefCaptions.Add("HEWHOLESALESPRFLAG", seCaptions.sWholesalesPriceFlag);
            dicUserDefCaptions.Add("HERETAILPRFLAG", seCaptions.sRetailPriceFlag);
            dicUserDefCaptions.Add("HEBUYPRFLAG", seCaptions.sPurchasesPriceFlag);
            dicUserDefCaptions.Add("HEFCURBUYPRFLAG", seCaptions.sForeignCurPurchasesPriceFlag);
            dicUserDefCaptions.Add("HEFCURSALEFLAG", seCaptions.sForeignCurSaleFlag);
            dicUserDefCaptions.Add("HEREPLPRFLAG", seCaptions.sUsesReplacementPrice);
            dicUserDefCaptions.Add("HEMTINQUANT", seCaptions.sQtyOnAveregePriceCalcFlag);
            dicUserDefCaptions.Add("HEEKRDEPARAL", seCaptions.sDeliveryNoteFlag);
            dicUserDefCaptions.Add("HEEKRDEAPOST", seCaptions.sConsignmentNoteFlag);
            dicUserDefCaptions.Add("HEISCANCELING", seCaptions.sIsCanceling);
            // HEISACCUM1 to HEISACCUM8 share sIsAccum, with the index substituted for its
            // placeholder: HEISACCUM5 gets sIsAccum with "5". If the format has no {0}, all eight
            // captions come out identical. A placeholder index above {0} throws FormatException
            // and leaves Captions unassigned.
            dicUserDefCaptions.Add("HEISACCUM1", string.Format(seCaptions.sIsAccum, 1.ToString()));
            dicUserDefCaptions.Add("HEISACCUM2", string.Format(seCaptions.sIsAccum, 2.ToString()));
            dicUserDefCaptions.Add("HEISACCUM3", string.Format(seCaptions.sIsAccum, 3.ToString()));
            dicUserDefCaptions.Add("HEISACCUM4", string.Format(seCaptions.sIsAccum, 4.ToString()));
            dicUserDefCaptions.Add("HEISACCUM5", string.Format(seCaptions.sIsAccum, 5.ToString()));
            dicUserDefCaptions.Add("HEISACCUM6", string.Format(seCaptions.sIsAccum, 6.ToString()));
            dicUserDefCaptions.Add("HEISACCUM7", string.Format(seCaptions.sIsAccum, 7.ToString()));
            dicUserDefCaptions.Add("HEISACCUM8", string.Format(seCaptions.sIsAccum, 8.ToString()));
            // After the eighth accumulator key the table returns to single keys, so an HEISACCUM9
            // column would have no caption here.
            dicUserDefCaptions.Add("HEUSESLASTSALEPR", seCaptions.sUsesLastSalesPrice);
            dicUserDefCaptions.Add("HEISNOWINVTRY", seCaptions.sStockTaking);
            dicUserDefCaptions.Add("HECALCQTY", seCaptions.sCalcQty);
            dicUserDefCaptions.Add("HECALCMARKUP", seCaptions.sCalcMarkup);
            dicUserDefCaptions.Add("HECALCSALESCOST", seCaptions.sCalcSalesCost);
            dicUserDefCaptions.Add("HECALCSALESEXP", seCaptions.sCalcSalesExpenses);
            // Six price-number keys follow the same pattern with sPriceNum: HEPRICENUM6 is
            // sPriceNum formatted with "6".
            dicUserDefCaptions.Add("HEPRICENUM1", string.Format(seCaptions.sPriceNum, 1.ToString()));
            dicUserDefCaptions.Add("HEPRICENUM2", string.Format(seCaptions.sPriceNum, 2.ToString()));
            dicUserDefCaptions.Add("HEPRICENUM3", string.Format(seCaptions.sPriceNum, 3.ToString()));
            dicUserDefCaptions.Add("HEPRICENUM4", string.Format(seCaptions.sPriceNum, 4.ToString()));
            dicUserDefCaptions.Add("HEPRICENUM5", string.Format(seCaptions.sPriceNum, 5.ToString()));
            dicUserDefCaptions.Add("HEPRICENUM6", string.Format(seCaptions.sPriceNum, 6.ToString()));
            dicUserDefCaptions.Add("HEUSESHISTPR", seCaptions.sUsesHistoryPrice);
            dicUserDefCaptions.Add("HEUSESWEBPR", seCaptions.sUsesWebPrice);
            // HESIZEPOS is a single key placed just before the colour family.
            dicUserDefCaptions.Add("HESIZEPOS", seCaptions.sSizePos);
            // HECOLOR1 to HECOLOR24 take sColor with their index, so HECOLOR24 is sColor formatted
            // with "24". The purchase-orders table uses a separate sColorQty format for its own
            // colour keys.
            dicUserDefCaptions.Add("HECOLOR1", string.Format(seCaptions.sColor, 1.ToString()));
            dicUserDefCaptions.Add("HECOLOR2", string.Format(seCaptions.sColor, 2.ToString()));
            dicUserDefCaptions.Add("HECOLOR3", string.Format(seCaptions.sColor, 3.ToString()));
            dicUserDefCaptions.Add("HECOLOR4", string.Format(seCaptions.sColor, 4.ToString()));
            dicUserDefCaptions.Add("HECOLOR5", string.Format(seCaptions.sColor, 5.ToString()));
            dicUserDefCaptions.Add("HECOLOR6", string.Format(seCaptions.sColor, 6.ToString()));
            dicUserDefCaptions.Add("HECOLOR7", string.Format(seCaptions.sColor, 7.ToString()));
            dicUserDefCaptions.Add("HECOLOR8", string.Format(seCaptions.sColor, 8.ToString()));
            dicUserDefCaptions.Add("HECOLOR9", string.Format(seCaptions.sColor, 9.ToString()));
            dicUserDefCaptions.Add("HECOLOR10", string.Format(seCaptions.sColor, 10.ToString()));
            dicUserDefCaptions.Add("HECOLOR11", string.Format(seCaptions.sColor, 11.ToString()));
            dicUserDefCaptions.Add("HECOLOR12", string.Format(seCaptions.sColor, 12.ToString()));
            dicUserDefCaptions.Add("HECOLOR13", string.Format(seCaptions.sColor, 13.ToString()));
            dicUserDefCaptions.Add("HECOLOR14", string.Format(seCaptions.sColor, 14.ToString()));
            dicUserDefCaptions.Add("HECOLOR15", string.Format(seCaptions.sColor, 15.ToString()));
            dicUserDefCaptions.Add("HECOLOR16", string.Format(seCaptions.sColor, 16.ToString()));
            dicUserDefCaptions.Add("HECOLOR17", string.Format(seCaptions.sColor, 17.ToString()));
            dicUserDefCaptions.Add("HECOLOR18", string.Format(seCaptions.sColor, 18.ToString()));
            dicUserDefCaptions.Add("HECOLOR19", string.Format(seCaptions.sColor, 19.ToString()));
            dicUserDefCaptions.Add("HECOLOR20", string.Format(seCaptions.sColor, 20.ToString()));
            dicUserDefCaptions.Add("HECOLOR21", string.Format(seCaptions.sColor, 21.ToString()));
            dicUserDefCaptions.Add("HECOLOR22", string.Format(seCaptions.sColor, 22.ToString()));
            dicUserDefCaptions.Add("HECOLOR23", string.Format(seCaptions.sColor, 23.ToString()));
            // The colour family ends at 24, the same upper bound as the colour-quantity keys of
            // the purchase-orders entity.
            dicUserDefCaptions.Add("HECOLOR24", string.Format(seCaptions.sColor, 24.ToString()));

            // The dictionary reaches Properties.Captions only after all 142 Add calls succeed.
            // Since Dictionary does not guarantee enumeration order, anything reading Captions
            // should look entries up by key rather than rely on position.
            this.Properties.Captions = dicUserDefCaptions;
        }
        #endregion
    }
}
