/*
 * Supplies the SQL statement that feeds the item migration, built from products joined to I_Item
 * and products joined to AI_Set. For set rows, the stock, size, brand, season, markup and
 * IDCat/IDCatSub columns are null. Type, kind, tracking, unit and stock columns are derived from
 * PrdctKind, SNCls, LotCls and the product's own fields. Supplier, VAT class, user array, tree and
 * price data are added through left joins, so a missing lookup leaves nulls and the product row is
 * kept. When a product has no IDVCls, the VAT column falls back to the top row of FTV_VCls whose
 * description contains the literal text 23%.
 */
using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Config;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.DataBaseAccess;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// The third attribute argument comes from nameof, so renaming the class changes the value
    /// passed.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfItems))]
    public class sedfItems : sedfItemsBase
    {
		protected override string GetStatement()
		{
			// Rows with PrdctKind 11 get nulls for the stock, size, supplier, brand and
			// second-unit columns and take their arrays from the lovKind+4 lookups. Other kinds
			// use the lovKind-1 lookups. A product listed in SBP_DcsItm with PrdType 2 gets HEKIND
			// 2 whatever its kind. Otherwise kind 1 gives 3 and kind 12 gives 4. Safety stock is
			// the larger of Clng and ClngOrdr, with nulls read as 0: Clng 10 and ClngOrdr 8 gives
			// 10, while Clng 5 and ClngOrdr 8 gives 8. Reorder quantity is ClngOrdr, falling back
			// to Clng. HECLASSIFICATION has no else, so kinds such as 5 or 13 yield null.
			return @"SELECT 
                 t1.IDPrdct HEITEMID
                ,t1.cd HECODE
                ,t1.Dscr HENAME
                ,t1.Dscr_Uk HEFOREIGNDESCR
                ,case t1.PrdctKind when 11 then null else t1.spCode end HEAUXILIARYCODE
                ,case t1.PrdctKind when 8 then 0 when 9 then 2 when 11 then 1 when 13 then 2 else 0 end HETYPE
                ,case t1.PrdctKind when 1 then 0 when 2 then 0 when 3 then 5 when 4 then 0 when 6 then 2 when 7 then 1 when 8 then 0 when 9 then 7 when 10 then 0 when 11 then 6 when 16 then 3 when 12 then 0 when 31 then 0 end HECLASSIFICATION
                ,case when isnull(t2.isRtrn, 0) = 1 then 2 when t1.PrdctKind = 1 then 3 when t1.PrdctKind = 12 then 4 else 0 end HEKIND
                ,case when isnull(t2.isRtrn, 0) = 1 then 0 else null end HERETURNABLEBEHAVIOUR
                ,case t1.Sts when 0 then 0 else 1 end HEACTIVE
                ,case t1.Sale when 0 then 1 else 0 end HEBLOCKSALES
                ,case when t1.PrdctKind in (1, 12) then 1 else case t1.Buy when 0 then 1 else 0 end end HEBLOCKPURCHASES
                ,isnull(t1.IDVCls, vclsAlter.IDVCls) HEVATCLASSESID
                ,t1.IDILedg HEITEMACCCATEGORIESID
                ,case t1.SNCls when 0 then 0 else 1 end HESNTRACKING
                ,case t1.SNCls when 0 then null else 0 end HESNCONSUMPTION
                ,case t1.SNCls when 0 then null else 0 end HESNCONSUMPTIONORDER
                ,case t1.LotCls when 0 then 0 else 1 end HELOTTRACKING
                ,case t1.LotCls when 0 then null else 0 end HELOTCONSUMPTION
                ,case t1.LotCls when 0 then null else 0 end HELOTCONSUMPTIONORDER
                ,t1.IDMsr HEMESUNIT
                ,case when t1.SNCls != 0 or t1.PrdctKind = 11 then null else t1.IDScMsr end HEMESUNIT2
                ,case when t1.SNCls != 0 or t1.PrdctKind = 11 then 0 else case when t1.IDScMsr is null then 0 else 3 end end HEUNITSOMRELATION
                ,case when t1.SNCls != 0 or t1.PrdctKind = 11 then null else case when t1.IDScMsr is null then null else 0 end end HEMSNTCALCTYPE
                ,case when t1.SNCls != 0 or t1.PrdctKind = 11 then null else case when t1.IDScMsr is null then null else t1.Conv end end HEFACTORRATIO
                ,isnull(t1.CostModel, 0) HESTDCOSTPRICE
                ,case when t1.PrdctKind = 11 then null when isnull(t1.Clng, 0) < isnull(t1.ClngOrdr, 0) then isnull(t1.ClngOrdr, 0) else t1.Clng end HESAFETYSTOCK
                ,case when t1.PrdctKind = 11 then null when t1.ClngOrdr is null and t1.Clng is not null then t1.Clng else t1.ClngOrdr end HEREORDERQTY
                ,case t1.PrdctKind when 11 then null else t1.Gauge end HELENGTH
                ,case t1.PrdctKind when 11 then null else t1.ItemHeight end HEHEIGHT
                ,case t1.PrdctKind when 11 then null else t1.ItemWidth end HEWIDTH
                ,case t1.PrdctKind when 11 then null else t1.FrmlWeight end HEWEIGHT
                ,case t1.PrdctKind when 11 then null else t1.FrmlVolume end HEVOLUME
                ,case t1.PrdctKind when 11 then null else splr.Dscr end HESUPPLIERNAME
                ,case t1.PrdctKind when 11 then null else splr.CD end HESUPPLIERCODE
                ,case t1.PrdctKind when 11 then null else t1.IDMnfctr end HEBRANDSID
                ,case t1.PrdctKind when 11 then null else t1.IDComp end HECONFIGURATIONSID
                ,t1.IDSeason HESEAZONID, t1.AdjustRtl HERETAILMARKUP
                ,t1.AdjustWhsl HEWHOLESALESMARKUP
                ,isnull(t1.Discount, 0) HEDISCOUNT
                ,substring(t1.Cmnt,0,2000) HECOMMENTS
                ,case t1.VarWeight when 1 then 1 else 0 end HESCALETYPE
                ,t1.CustomDscr1 HEUSERDEFTEXT01
                ,t1.CustomDscr2 HEUSERDEFTEXT02
                ,t1.CustomDscr3 HEUSERDEFTEXT03
                ,t1.CustomDscr4 HEUSERDEFTEXT04
                ,t1.CustomDate1 HEUSERDEFDATE01
                ,t1.CustomDate2 HEUSERDEFDATE02
                ,t1.CustomInt1 HEUSERDEFNUM01
                ,t1.CustomInt2 HEUSERDEFNUM02
                ,t1.CustomDecimal1 HEUSERDEFNUM03
                ,t1.CustomDecimal2 HEUSERDEFNUM04
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct1.CD else null end HEUserDefArray01Code
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct1.Dscr else null end HEUserDefArray01Name
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct2.cd else null end HEUserDefArray02Code
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct2.Dscr else null end HEUserDefArray02Name
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct3.cd else null end HEUserDefArray03Code
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct3.Dscr else null end HEUserDefArray03Name
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct4.cd else null end HEUserDefArray04Code
                ,case when t1.PrdctKind != 11 then AM_Free_Prdct4.Dscr else null end HEUserDefArray04Name
                ,case when t1.PrdctKind = 11 then AM_Free_Srv1.cd else null end HEUserDefArraySrv01Code
                ,case when t1.PrdctKind = 11 then AM_Free_Srv1.Dscr else null end HEUserDefArraySrv01Name
                ,case when t1.PrdctKind = 11 then AM_Free_Srv2.cd else null end HEUserDefArraySrv02Code
                ,case when t1.PrdctKind = 11 then AM_Free_Srv2.Dscr else null end HEUserDefArraySrv02Name
                ,case when t1.PrdctKind = 11 then AM_Free_Srv3.cd else null end HEUserDefArraySrv03Code
                ,case when t1.PrdctKind = 11 then AM_Free_Srv3.Dscr else null end HEUserDefArraySrv03Name
                ,case when t1.PrdctKind = 11 then AM_Free_Srv4.cd else null end HEUserDefArraySrv04Code
                ,case when t1.PrdctKind = 11 then AM_Free_Srv4.Dscr else null end HEUserDefArraySrv04Name
                ,AIO_Tree_1.Dscr HETREESITEM1NAME
                ,AIO_Tree_2.Dscr HETREESITEM2NAME
                ,AIO_Tree_3.Dscr HETREESITEM3NAME
                ,AIO_Tree_4.Dscr HETREESITEM4NAME
                ,AIO_Tree_5.Dscr HETREESITEM5NAME
                ,splrAdds.IDCoin HESUPPLIERBRANCHCOINID
                ,isnull(rtlNow.Amnt, rtlBefore.Amnt) HERETAILPRICE
                ,isnull(whlNow.Amnt, whlBefore.Amnt) HEWHOLESALESPRICE
                ,t1.IDGrp HECAT01ID
                ,t1.IDCat HECAT02ID
                ,t1.IDGrpSub HECAT03ID
                ,t1.IDCatSub HECAT04ID
                from (
	                select 
                         p.IDPrdct
                        ,p.cd
                       , p.Dscr, p.Dscr_Uk, i.spCode, p.PrdctKind, p.Sts
                       , p.Sale, p.Buy, p.IDVCls, p.IDILedg, p.SNCls, p.LotCls
                       , p.IDMsr, p.IDScMsr, p.Conv, p.CostModel, i.Clng, i.ClngOrdr, i.Gauge, i.ItemHeight
                       , i.ItemWidth, i.FrmlWeight, i.FrmlVolume, p.IDMainSplr, i.IDMnfctr, i.IDComp, i.IDSeason
                       , i.AdjustRtl, i.AdjustWhsl, p.Discount, p.Cmnt, p.VarWeight, p.CustomDscr1
                       , p.CustomDscr2, p.CustomDscr3, p.CustomDscr4, f.Cd fmlCd, p.CustomDate1
                       , p.CustomDate2, p.CustomInt1, p.CustomInt2, p.CustomDecimal1, p.CustomDecimal2
                       , p.IDFree1, p.IDFree2, p.IDFree3, p.IDFree4, p.IDTree1, p.IDTree2, p.IDTree3
                       , p.IDTree4, p.IDTree5, i.IDCat, i.IDCatSub, p.IDGrp, p.IDGrpSub
	                from AI_Prdct p
	                join I_Item i on i.IDItem = p.IDPrdct
	                join AIC_FML f on p.IDFML = f.IDFml 
	
	                union all 
	
	                select p.IDPrdct, p.cd, p.Dscr, p.Dscr_Uk, p.spCode, p.PrdctKind
                       , p.Sts, p.Sale, p.Buy, p.IDVCls, p.IDILedg, p.SNCls, p.LotCls, p.IDMsr
                       , p.IDScMsr, p.Conv, p.CostModel, null Clng, null ClngOrdr, null Gauge
                       , null ItemHeight, null ItemWidth, null FrmlWeight, null FrmlVolume, p.IDMainSplr
                       , null IDMnfctr, null IDComp, null IDSeason, null AdjustRtl, null AdjustWhsl
                       , p.Discount, p.Cmnt, p.VarWeight, p.CustomDscr1, p.CustomDscr2, p.CustomDscr3, p.CustomDscr4
                       , f.Cd fmlCd, p.CustomDate1, p.CustomDate2, p.CustomInt1, p.CustomInt2, p.CustomDecimal1
                       , p.CustomDecimal2, p.IDFree1, p.IDFree2, p.IDFree3, p.IDFree4, p.IDTree1, p.IDTree2, p.IDTree3
                       , p.IDTree4, p.IDTree5, null IDCat, null IDCatSub, p.IDGrp, p.IDGrpSub
	                from AI_Prdct p
	                join AI_Set s on s.IDPrdct = p.IDPrdct
	                join AIC_FML f on p.IDFML = f.IDFml
                ) t1
                left join (
	                select dcsitm.IDPrdct, 1 isRtrn
	                from SBP_DcsItm dcsitm
	                where
	                dcsitm.PrdType = 2
	                group by dcsitm.IDPrdct
                ) t2 on t1.IDPrdct = t2.IDPrdct
                left join (
	                select top 1 v.IDVCls, v.Dscr
	                from FTV_VCls v
	                where
	                v.Dscr like '%23[%]%'
                ) vclsAlter on 1 = 1
                left join (
	                select adds.IDParty, adds.IDCoin
	                from APA_ADDS adds
	                where
	                adds.ADDTP = 0
                ) splrAdds on t1.IDMainSplr = splrAdds.IDParty
                left join AP_Party splr on t1.IDMainSplr = splr.IDParty
                left join (
	                select rtl.IDRetailList, sbpdt.DtFrom, sbpdt.DtTo, sbpi.IDprdct, sbpi.Amnt
	                from SBP_Item sbpi
	                join (
		                select g.IDRetailList
		                from SBP_GPrm g
		                where
		                g.IDGPrm = 1
	                ) rtl on sbpi.IDList = rtl.IDRetailList
	                join SBP_LstDt sbpdt on sbpi.IDList = sbpdt.IDList and sbpi.DtFrom = sbpdt.DtFrom
	                where
	                @dateTo between sbpdt.DtFrom and isnull(sbpdt.DtTo, @dateTo)
                ) rtlNow on t1.IDPrdct = rtlNow.IDprdct
                left join (
	                select a.IDRetailList, b.DtFrom, b.DtTo, b.IDprdct, b.Amnt
	                from (
		                select rtl.IDRetailList, max(sbpdt.DtFrom) DtFrom
		                from (
			                select g.IDRetailList
			                from SBP_GPrm g
			                where
			                g.IDGPrm = 1
		                ) rtl
		                join SBP_LstDt sbpdt on rtl.IDRetailList = sbpdt.IDList
		                where
		                sbpdt.DtFrom < @dateTo
		                and not (@dateTo between sbpdt.DtFrom and isnull(sbpdt.DtTo, @dateTo))
		                group by rtl.IDRetailList
	                ) a
	                join (
		                select rtl.IDRetailList, sbpdt.DtFrom, sbpdt.DtTo, sbpi.IDprdct, sbpi.Amnt
		                from SBP_Item sbpi
		                join (
			                select g.IDRetailList
			                from SBP_GPrm g
			                where
			                g.IDGPrm = 1
		                ) rtl on sbpi.IDList = rtl.IDRetailList
		                join SBP_LstDt sbpdt on sbpi.IDList = sbpdt.IDList and sbpi.DtFrom = sbpdt.DtFrom
	                ) b on a.IDRetailList = b.IDRetailList and a.DtFrom = b.DtFrom
                ) rtlBefore on t1.IDPrdct = rtlBefore.IDprdct
                left join (
	                select whl.IDWholeSaleList, sbpdt.DtFrom, sbpdt.DtTo, sbpi.IDprdct, sbpi.Amnt
	                from SBP_Item sbpi
	                join (
		                select g.IDWholeSaleList
		                from SBP_GPrm g
		                where
		                g.IDGPrm = 1
	                ) whl on sbpi.IDList = whl.IDWholeSaleList
	                join SBP_LstDt sbpdt on sbpi.IDList = sbpdt.IDList and sbpi.DtFrom = sbpdt.DtFrom
	                where
	                @dateTo between sbpdt.DtFrom and isnull(sbpdt.DtTo, @dateTo)
                ) whlNow on t1.IDPrdct = whlNow.IDprdct
                left join (
	                select a.IDWholeSaleList, b.DtFrom, b.DtTo, b.IDprdct, b.Amnt
	                from (
		                select whl.IDWholeSaleList, max(sbpdt.DtFrom) DtFrom
		                from (
			                select g.IDWholeSaleList
			                from SBP_GPrm g
			                where
			                g.IDGPrm = 1
		                ) whl
		                join SBP_LstDt sbpdt on whl.IDWholeSaleList = sbpdt.IDList
		                where
		                sbpdt.DtFrom < @dateTo
		                and not (@dateTo between sbpdt.DtFrom and isnull(sbpdt.DtTo, @dateTo))
		                group by whl.IDWholeSaleList
	                ) a
	                join (
		                select whl.IDWholeSaleList, sbpdt.DtFrom, sbpdt.DtTo, sbpi.IDprdct, sbpi.Amnt
		                from SBP_Item sbpi
		                join (
			                select g.IDWholeSaleList
			                from SBP_GPrm g
			                where
			                g.IDGPrm = 1
		                ) whl on sbpi.IDList = whl.IDWholeSaleList
		                join SBP_LstDt sbpdt on sbpi.IDList = sbpdt.IDList and sbpi.DtFrom = sbpdt.DtFrom
	                ) b on a.IDWholeSaleList = b.IDWholeSaleList and a.DtFrom = b.DtFrom
                ) whlBefore on t1.IDPrdct = whlBefore.IDprdct
                left join (select IDFree, cd, Dscr, lovKind - 1 dmn from AM_Free where sysKind = 0 and lovKind - 1 = 0) AM_Free_Prdct1 on t1.IDFree1 = AM_Free_Prdct1.IDFree
                left join (select IDFree, cd, Dscr, lovKind - 1 dmn from AM_Free where sysKind = 0 and lovKind - 1 = 1) AM_Free_Prdct2 on t1.IDFree2 = AM_Free_Prdct2.IDFree
                left join (select IDFree, cd, Dscr, lovKind - 1 dmn from AM_Free where sysKind = 0 and lovKind - 1 = 2) AM_Free_Prdct3 on t1.IDFree3 = AM_Free_Prdct3.IDFree
                left join (select IDFree, cd, Dscr, lovKind - 1 dmn from AM_Free where sysKind = 0 and lovKind - 1 = 3) AM_Free_Prdct4 on t1.IDFree4 = AM_Free_Prdct4.IDFree
                left join (select IDFree, cd, Dscr, lovKind + 4 dmn from AM_Free where sysKind = 0 and lovKind + 4 = 5) AM_Free_Srv1 on t1.IDFree1 = AM_Free_Srv1.IDFree
                left join (select IDFree, cd, Dscr, lovKind + 4 dmn from AM_Free where sysKind = 0 and lovKind + 4 = 6) AM_Free_Srv2 on t1.IDFree2 = AM_Free_Srv2.IDFree
                left join (select IDFree, cd, Dscr, lovKind + 4 dmn from AM_Free where sysKind = 0 and lovKind + 4 = 7) AM_Free_Srv3 on t1.IDFree3 = AM_Free_Srv3.IDFree
                left join (select IDFree, cd, Dscr, lovKind + 4 dmn from AM_Free where sysKind = 0 and lovKind + 4 = 8) AM_Free_Srv4 on t1.IDFree4 = AM_Free_Srv4.IDFree
                left join (select IDTree, cd, Dscr, internalCode, treeCode, case when IDParent = -1 then null else IDParent end IDParent, treetype, 0 dmn from AIO_Tree where treetype = 1) AIO_Tree_1 on t1.IDTree1 = AIO_Tree_1.IDTree
                left join (select IDTree, cd, Dscr, internalCode, treeCode, case when IDParent = -1 then null else IDParent end IDParent, treetype, 1 dmn from AIO_Tree where treetype = 2) AIO_Tree_2 on t1.IDTree2 = AIO_Tree_2.IDTree
                left join (select IDTree, cd, Dscr, internalCode, treeCode, case when IDParent = -1 then null else IDParent end IDParent, treetype, 2 dmn from AIO_Tree where treetype = 3) AIO_Tree_3 on t1.IDTree3 = AIO_Tree_3.IDTree
                left join (select IDTree, cd, Dscr, internalCode, treeCode, case when IDParent = -1 then null else IDParent end IDParent, treetype, 3 dmn from AIO_Tree where treetype = 4) AIO_Tree_4 on t1.IDTree4 = AIO_Tree_4.IDTree
                left join (select IDTree, cd, Dscr, internalCode, treeCode, case when IDParent = -1 then null else IDParent end IDParent, treetype, 4 dmn from AIO_Tree where treetype = 5) AIO_Tree_5 on t1.IDTree5 = AIO_Tree_5.IDTree";
		}
    }
}
