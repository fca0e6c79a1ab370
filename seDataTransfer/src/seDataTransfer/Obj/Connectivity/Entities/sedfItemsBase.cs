/*
 * Configures the Items transfer entity on sedfItemProperties. Init sets its name and description
 * after the base defaults. InitEntityOptions runs after the base options and fills in
 * KeepSourceCode, CdstDomain, CdstField and EntityLogic, reading the heSystemParams service from
 * AppContext along the way. SetColumnCaptions runs the base step, then builds a new dictionary
 * covering each item column it lists and assigns it to Properties.Captions. Most keys are fixed
 * names; the colour keys are generated in loops, and the four category captions are produced by
 * formatting.
 */
using System;
using System.Collections.Generic;

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;

using Hercules.Libs.Base;
using Hercules.Obj.STH.DataObjects;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Here Properties is sedfItemProperties, the type that exposes KeepSourceCode, CdstDomain,
    /// CdstField and EntityLogic, all used below.
    /// </summary>
    public class sedfItemsBase : sedfEntityBase<sedfItemProperties>
    {
        public override void Init()
        {
            // The name and description are applied after base.Init, so they replace any defaults
            // it set.
            base.Init();

            Properties.Name = "Items";
            Properties.Description = seResources.sItems;
        }

        public override void InitEntityOptions()
        {
            // Each assignment below follows the base options step, so values set there under the
            // same properties are overwritten here.
            base.InitEntityOptions();

            // AppContext is explicitly cast to IpoObjectServices to fetch heSystemParams; a
            // context that does not implement that interface makes the cast throw
            // InvalidCastException.
            Properties.KeepSourceCode = (short)(poSys.IsNull(((IpoObjectServices)AppContext).GetService<heSystemParams>().Item.ItemsCodeSetupID) ? 1 : 0);

            // These three values are constants and do not depend on the system parameters read
            // above.
            Properties.CdstDomain = "HEITEMS";

            Properties.CdstField = "ItemCdstID";

            Properties.EntityLogic = "ItemParams";

            Properties.KeepSourceCode = 1;
        }

        protected override void SetColumnCaptions()
        {
            // The base captions step runs first; the assignment at the end then replaces
            // Properties.Captions with the dictionary built below.
            base.SetColumnCaptions();

            // Dictionary.Add throws ArgumentException on a repeated key, so every column name
            // below, including the generated colour keys, must appear only once.
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEITEMID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEAUXILIARYCODE", seCaptions.sAuxiliarycode);
            captions.Add("HEFACTORYCODE", seCaptions.sFactoryCode);
            captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            // The user-defined columns use two-digit suffixes: four texts, six numbers, three
            // dates, four arrays and four server arrays.
            captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
            // Categories 01 and 02 appear here as name columns, separate from the four HECATnnID
            // keys added at the end.
            captions.Add("HECATEGORIES01NAME", seCaptions.sCategories01name);
            captions.Add("HECATEGORIES02NAME", seCaptions.sCategories02name);
            captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserdefarray01name);
            captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserdefarray02name);
            captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserdefarray03name);
            captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserdefarray04name);
            captions.Add("HEUSERDEFARRAYSRV01NAME", seCaptions.sUserdefarraysrv01name);
            captions.Add("HEUSERDEFARRAYSRV02NAME", seCaptions.sUserdefarraysrv02name);
            captions.Add("HEUSERDEFARRAYSRV03NAME", seCaptions.sUserdefarraysrv03name);
            captions.Add("HEUSERDEFARRAYSRV04NAME", seCaptions.sUserdefarraysrv04name);
            // Five tree item name columns, numbered 1 to 5 with no zero padding, unlike the
            // user-defined groups.
            captions.Add("HETREESITEM1NAME", seCaptions.sTreesItem1name);
            captions.Add("HETREESITEM2NAME", seCaptions.sTreesItem2name);
            captions.Add("HETREESITEM3NAME", seCaptions.sTreesItem3name);
            captions.Add("HETREESITEM4NAME", seCaptions.sTreesItem4name);
            captions.Add("HETREESITEM5NAME", seCaptions.sTreesItem5name);
            captions.Add("HERELCODE", seCaptions.sRelcode);
            captions.Add("HEIMAGEFILE", seCaptions.sImagefile);
            captions.Add("HETEXTID", seCaptions.sTextid);
            captions.Add("HESSOLVENCY", seCaptions.sChecktrans);
            captions.Add("HELINECOMMENTS", seCaptions.sLinecomment);
            captions.Add("HEFOREIGNDESCR", seCaptions.sForeignDesc);
            captions.Add("HETYPE", seCaptions.sType);
            captions.Add("HERETURNABLEBEHAVIOUR", seCaptions.sRetBehaviour);
            captions.Add("HEACTIVE", seCaptions.sActive);
            captions.Add("HEBLOCKSALES", seCaptions.sBlockSales);
            captions.Add("HEBLOCKPURCHASES", seCaptions.sBlockPurchases);
            captions.Add("HEVATCLASSESID", seCaptions.sVatClassesID);
            captions.Add("HEITEMACCCATEGORIESID", seCaptions.sItemAccCatID);
            // Serial-number and lot settings come in parallel triples: tracking, consumption and
            // consumption order.
            captions.Add("HESNTRACKING", seCaptions.sSNTracking);
            captions.Add("HESNCONSUMPTION", seCaptions.sSNConsumption);
            captions.Add("HESNCONSUMPTIONORDER", seCaptions.sSNConsumptionOrder);
            captions.Add("HELOTTRACKING", seCaptions.sLotTracking);
            captions.Add("HELOTCONSUMPTION", seCaptions.sLotConsumption);
            captions.Add("HELOTCONSUMPTIONORDER", seCaptions.sLotConsumptionOrder);
            captions.Add("HEBRANDSID", seCaptions.sBrandsID);
            captions.Add("HECONFIGURATIONSID", seCaptions.sConfigID);
            captions.Add("HEMSNTCALCTYPE", seCaptions.sMsntCalType);
            captions.Add("HEFACTORRATIO", seCaptions.sFactorRatio);
            captions.Add("HESEAZONID", seCaptions.sSeazonid);
            captions.Add("HEFPAPERC", seCaptions.sFpaperc);
            captions.Add("HEMESUNIT", seCaptions.sMesunit);
            captions.Add("HEMESUNIT2", seCaptions.sMesunit2);
            // Three price columns, followed by markup columns for wholesale and retail only.
            captions.Add("HEWHOLESALESPRICE", seCaptions.sWholesalesprice);
            captions.Add("HERETAILPRICE", seCaptions.sRetailprice);
            captions.Add("HEPURCHASEPRICE", seCaptions.sPurchaseprice);
            captions.Add("HESGLGROUPNAME", seCaptions.sSglgroupname);
            captions.Add("HEWHOLESALESMARKUP", seCaptions.sWholesalesmarkup);
            captions.Add("HERETAILMARKUP", seCaptions.sRetailmarkup);
            captions.Add("HEWEIGHTMASFACT", seCaptions.sWeightmasfact);
            captions.Add("HEMAXDISCOUNT", seCaptions.sMaxdiscount);
            captions.Add("HESAFETYSTOCK", seCaptions.sSafetystock);
            // These keys are distinct from HEPURACCPREFIX and HESALACCPREFIX further down, so both
            // pairs coexist in the dictionary with their own captions.
            captions.Add("HEPURCHASESACCPREFIX", seCaptions.sPurchasesaccprefix);
            captions.Add("HESALESACCPREFIX", seCaptions.sSalesaccprefix);
            captions.Add("HESCCCODE1", seCaptions.sScccode1);
            captions.Add("HESCCCODE2", seCaptions.sScccode2);
            captions.Add("HEDEFSALESQTY", seCaptions.sDefsalesqty);
            // HESUPPLIERNAME is a separate key from the HESPLRID column added later, which shares
            // the sSupplierid caption with ItemLots' HESUPPLIERID.
            captions.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
            captions.Add("HESUPPLIERBRANCHCOINID", seCaptions.sSupplierBranchCoinID);
            captions.Add("HEPROELEYSI", seCaptions.sOrigin);
            captions.Add("HETHESIRAFI", seCaptions.sLocationShelf);
            captions.Add("HEEOKCODE", seCaptions.sEokcode);
            captions.Add("HEDASMDESCR", seCaptions.sDasmdescr);
            captions.Add("HEDASMPERC", seCaptions.sDasmperc);
            captions.Add("HEDASMNEP", seCaptions.sDasmnep);
            captions.Add("HEEISFORA", seCaptions.sEisfora);
            captions.Add("HELEADTIME", seCaptions.sLeadtime);
            captions.Add("HEREORDERQTY", seCaptions.sReorderqty);
            captions.Add("HEITEMSUPPLIERCODE", seCaptions.sItemsuppliercode);
            captions.Add("HEPRICELISTCODE", seCaptions.sPricelistcode);
            captions.Add("HECOMMCLASS", seCaptions.sCommclass);
            captions.Add("HEFOREIGNCURENCY", seCaptions.sForeigncurency);
            captions.Add("HESCHARGE", seCaptions.sScharge);
            captions.Add("HEBYYFOREIGNCUR", seCaptions.sByyforeigncur);
            captions.Add("HESELLFOREIGNCUR", seCaptions.sSellforeigncur);
            captions.Add("HEVOLQTYFACT", seCaptions.sVolqtyfact);
            captions.Add("HESTDCOSTPRICE", seCaptions.sStdcostprice);
            captions.Add("HESECONDARYMMU", seCaptions.sSecondarymmu);
            captions.Add("HEEFKTAX", seCaptions.sEfktax);
            captions.Add("HEALGLPRODACC", seCaptions.sAlglprodacc);
            captions.Add("HECOSTSALESACC", seCaptions.sCostsalesacc);
            captions.Add("HESHVBPOS", seCaptions.sShvbpos);
            captions.Add("HESHVALUE", seCaptions.sShvalue);
            captions.Add("HESIZEPOINTER", seCaptions.sSizepointer);
            captions.Add("HEFISCALDEPARTMENT", seCaptions.sFiscaldepartment);
            captions.Add("HEISPOINTSACTIVE", seCaptions.sIspointsactive);
            captions.Add("HEPOINTSFACTOR", seCaptions.sPointsfactor);
            captions.Add("HECODEFPA", seCaptions.sCodefpa);
            captions.Add("HECODEGROUPFPA", seCaptions.sCodegroupfpa);
            captions.Add("HESFEATURE1", seCaptions.sSfeature1);
            captions.Add("HESFEATURE2", seCaptions.sSfeature2);
            captions.Add("HEIMPCLASSCODE", seCaptions.sImpclasscode);
            captions.Add("HEUNITSOMRELATION", seCaptions.sUnitsomrelation);
            // Colours 1 to 9 are zero-padded by hand so that every key keeps two digits; for
            // example, i = 3 gives key HECOLORDCR03 and passes "03" as the format argument for
            // sColor.
            for (int i = 1; i <= 9; i++)
                captions.Add(String.Format("HECOLORDCR0{0}", i), String.Format(seCaptions.sColor, String.Format("0{0}", i)));
            // Colours 10 to 24 need no padding: i = 17 gives HECOLORDCR17 with "17". Together the
            // two loops add 24 keys with no overlap, so no Add call repeats a key.
            for (int i = 10; i <= 24; i++)
                captions.Add(String.Format("HECOLORDCR{0}", i), String.Format(seCaptions.sColor, String.Format("{0}", i)));
            captions.Add("HECOLORLISTNAME", seCaptions.sColorlistname);
            // Six numbered price raise values plus a retail one, followed by six start values and
            // six step values that use the same 01 to 06 numbering.
            captions.Add("HERAISEPR01", seCaptions.sRaisepr01);
            captions.Add("HERAISEPR02", seCaptions.sRaisepr02);
            captions.Add("HERAISEPR03", seCaptions.sRaisepr03);
            captions.Add("HERAISEPR04", seCaptions.sRaisepr04);
            captions.Add("HERAISEPR05", seCaptions.sRaisepr05);
            captions.Add("HERAISEPR06", seCaptions.sRaisepr06);
            captions.Add("HERAISERETAILPR", seCaptions.sRaiseretailpr);
            captions.Add("HEPRICERAISESTART01", seCaptions.sPriceraisestart01);
            captions.Add("HEPRICERAISESTART02", seCaptions.sPriceraisestart02);
            captions.Add("HEPRICERAISESTART03", seCaptions.sPriceraisestart03);
            captions.Add("HEPRICERAISESTART04", seCaptions.sPriceraisestart04);
            captions.Add("HEPRICERAISESTART05", seCaptions.sPriceraisestart05);
            captions.Add("HEPRICERAISESTART06", seCaptions.sPriceraisestart06);
            captions.Add("HEPRICERAISESTEP01", seCaptions.sPriceraisestep01);
            captions.Add("HEPRICERAISESTEP02", seCaptions.sPriceraisestep02);
            captions.Add("HEPRICERAISESTEP03", seCaptions.sPriceraisestep03);
            captions.Add("HEPRICERAISESTEP04", seCaptions.sPriceraisestep04);
            captions.Add("HEPRICERAISESTEP05", seCaptions.sPriceraisestep05);
            captions.Add("HEPRICERAISESTEP06", seCaptions.sPriceraisestep06);
            captions.Add("HEFARMAKOCODE", seCaptions.sFarmakocode);
            captions.Add("HEFARMAKOUNITOM", seCaptions.sFarmakounitom);
            // Twenty-four flag columns, HEFLAG00 to HEFLAG23, each with its own caption resource
            // rather than a generated one.
            captions.Add("HEFLAG00", seCaptions.sFlag00);
            captions.Add("HEFLAG01", seCaptions.sFlag01);
            captions.Add("HEFLAG02", seCaptions.sFlag02);
            captions.Add("HEFLAG03", seCaptions.sFlag03);
            captions.Add("HEFLAG04", seCaptions.sFlag04);
            captions.Add("HEFLAG05", seCaptions.sFlag05);
            captions.Add("HEFLAG06", seCaptions.sFlag06);
            captions.Add("HEFLAG07", seCaptions.sFlag07);
            captions.Add("HEFLAG08", seCaptions.sFlag08);
            captions.Add("HEFLAG09", seCaptions.sFlag09);
            captions.Add("HEFLAG10", seCaptions.sFlag10);
            captions.Add("HEFLAG11", seCaptions.sFlag11);
            captions.Add("HEFLAG12", seCaptions.sFlag12);
            captions.Add("HEFLAG13", seCaptions.sFlag13);
            captions.Add("HEFLAG14", seCaptions.sFlag14);
            captions.Add("HEFLAG15", seCaptions.sFlag15);
            captions.Add("HEFLAG16", seCaptions.sFlag16);
            captions.Add("HEFLAG17", seCaptions.sFlag17);
            captions.Add("HEFLAG18", seCaptions.sFlag18);
            captions.Add("HEFLAG19", seCaptions.sFlag19);
            captions.Add("HEFLAG20", seCaptions.sFlag20);
            captions.Add("HEFLAG21", seCaptions.sFlag21);
            captions.Add("HEFLAG22", seCaptions.sFlag22);
            captions.Add("HEFLAG23", seCaptions.sFlag23);
            captions.Add("HEAPOGRPRICE", seCaptions.sStockTakingPrice);
            captions.Add("HETOTALAPOVAL", seCaptions.sTotalApoVal);
            captions.Add("HEKIND", seCaptions.sKind);
            captions.Add("HECLASSIFICATION", seCaptions.sClassification);
            captions.Add("HECLASSIFICATIONDESCR", seCaptions.sClassificationdescr);
            captions.Add("HESPLRID", seCaptions.sSupplierid);
            captions.Add("HEPURACCPREFIX", seCaptions.sPuraccprefix);
            captions.Add("HESALACCPREFIX", seCaptions.sSalaccprefix);
            // Weight, length, height, width and volume columns, followed by the scale type.
            captions.Add("HEWEIGHT", seCaptions.sWeight);
            captions.Add("HELENGTH", seCaptions.sLength);
            captions.Add("HEHEIGHT", seCaptions.sHeight);
            captions.Add("HEWIDTH", seCaptions.sWidth);
            captions.Add("HEVOLUME", seCaptions.sVolume);
            captions.Add("HESCALETYPE", seCaptions.sScaleType);
            captions.Add("HECOMMENTS", seCaptions.sComment);
            captions.Add("HEPURDISCOUNT", seCaptions.sPurDiscount);
            captions.Add("HERETDISCOUNT", seCaptions.sRetDiscount);
            captions.Add("HEREORDERSTOCK", seCaptions.sReorderStock);
            // The accounting category is keyed twice, as HEIACCID and HEIACCIDDESCR, apart from
            // HEITEMACCCATEGORIESID above, which has its own caption.
            captions.Add("HEIACCID", seCaptions.sAccCategoryID);
            captions.Add("HEIACCIDDESCR", seCaptions.sAccCategory);
            // 1.ToString() yields "1", so the four captions are sItemCategory formatted with 1 to
            // 4, unpadded even though the keys use 01 to 04.
            captions.Add("HECAT01ID", String.Format(seCaptions.sItemCategory, 1.ToString()));
            captions.Add("HECAT02ID", String.Format(seCaptions.sItemCategory, 2.ToString()));
            captions.Add("HECAT03ID", String.Format(seCaptions.sItemCategory, 3.ToString()));
            captions.Add("HECAT04ID", String.Format(seCaptions.sItemCategory, 4.ToString()));

            // This assignment replaces the Captions reference with the dictionary built here
            // rather than merging into it.
            Properties.Captions = captions;
        }
    }
}
