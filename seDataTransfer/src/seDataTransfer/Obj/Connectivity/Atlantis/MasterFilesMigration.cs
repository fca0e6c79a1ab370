/*
 * Reads the master data of one company from an Atlantis database for migration: items, the size
 * slots of size lists, serial numbers, item colors, kit and set compositions, and extra units of
 * measure. Each class builds a SQL statement in GetStatement that filters on the @CompanyId
 * parameter. Each class also overrides SetColumnCaptions to map result columns to caption texts,
 * keyed by their alias in upper case. Most classes call the base SetColumnCaptions and then add
 * their own captions, while the colors entity replaces the whole caption set. The Init overrides
 * call base.Init first and then set display properties such as AutoSize, Name and Description.
 */
using System.Collections.Generic;
using System.Linq;

using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;

using Reeb.SqlOM;
using Reeb.SqlOM.Queries.Sql2005;
using Reeb.SqlOM.Commands.Sql2005;
using Reeb.SqlOM.Queries;

using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Config;
using Poseidon.Libs.Db;

using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Migrates items, one row per material row of the company. Some flags are derived rather than
    /// copied. hetype is 1 only when itemtype = 1 and mtrmode = 0. hecalcfromvalue is 2 when
    /// qtyfromvalue is 1 and 0 otherwise. allowtrade = 1 sets HEBLOCKSALES and allowtrade = 2 sets
    /// HEBLOCKPURCHASES, and any other value leaves both at 0.
    /// </summary>
    [ sedfMigrationItem( "Hercules", sedfSystemType.Atlantis,"sedfItems" )]
    public class sedfItems : sedfItemsBase
    {
        /// <summary>
        /// helastbuyprice falls back to purprice when lastbuyprice is null or 0.
        /// surchargegroupcodes lists the non-null surcharge codes in slot order. For example,
        /// surid1 = 4 and surid3 = 7 give '[4,7,]', and the ',]' replace turns that into '[4,7]'.
        /// With all five null, '[]' becomes an empty string. surchargegroupnames puts the found
        /// names inside brackets in slot order with nothing between them, so names A and B give
        /// '[AB]'. When every name is null, that column is an empty string too.
        /// </summary>
        protected override string GetStatement()
        {
            // Reads every item of one company from material, with the descriptions of its
            // categories, price category, user-defined lists and the five surcharges. All lookups
            // are left joins, so an item with a missing or dangling code is still returned, with a
            // null name. The fldcustbl joins match on codeid and domaintype only, without the
            // company.
            return @"select 
                 mat.id heItemID
                ,case when (itemtype = 1 and mtrmode = 0 ) then 1 else 0 end hetype 
                ,mat.code  heItemCode
                ,mat.[description]  heItemName
                ,mat.glmid heIaccID
                ,mat.ictid hecategories01code
                ,itc.descr hecategories01name 
                ,mat.igpid hecategories02code		
                ,igp.descr hecategories02name
                ,mat.igsid hecategories03code
                ,ig2.descr hecategories03name
                ,mat.igtid hecategories04code
                ,ig3.descr hecategories04name
                ,mat.iqcid hecategories05code
                ,iqc.descr hecategories05name
                ,mat.subcode1  heauxiliarycode 
                ,mat.replacevalue
                ,mat.mu1  hemesunit
                ,mat.mu2  hesecondarymmu
                ,mat.mu2_1 MesUnitFactroRatio
                ,mat.mu1_2mode mu12mode 
                ,mat.mu1_formulamode mu1formulamode
                ,mat.mu1_3mode mu13mode
                ,mat.mu1_4mode mu14mode
                ,mat.mpcid hepricecategoriescode
                ,mpc.descr  hepricecategoriesdescr
                ,mat.reliteid  herelitemid
                ,mat.vtcid  hevatcodeid
                ,mat.mtrmode
                ,mat.dim1 helength
                ,mat.dim2 hewidth
                ,mat.dim3 heheight 
                ,mat.dimmode
                ,mat.dimmultmode
                ,mat.mumode 
                ,mat.recomqty hesalespropquan
                ,mat.buycomqty hepurpropquan
                ,case mat.qtyfromvalue when 1 then 2 else 0 end  hecalcfromvalue
                ,mat.reorderlimit
                ,mat.orderdays
                ,mat.glsalescode  hesalesaccprefix
                ,mat.glpurchasecode  hepurchasesaccprefix
                ,mat.analsalescode
                ,mat.analpurchasecode
                ,mat.prodcode 
                ,mat.whsprice heWholesalesPrice
                ,mat.rtlprice heretailprice
                ,mat.whsmarkup hewholesalesmarkup
                ,mat.rtlmarkup heretailmarkup
                ,mat.stdcost
                ,mat.curid CurrencyId 
                ,mat.fwhsprice 
                ,mat.frtlprice
                ,mat.intid
                ,mat.[weight] heweight
                ,mat.volume hevolume
                ,mat.idmid
                ,mat.composition
                ,mat.kepyo 
                ,mat.isgift
                ,mat.thirdpart
                ,mat.onorder
                ,mat.addonprc
                ,mat.exclusiv
                ,mat.setsautosell
                ,mat.setsautobuy
                ,mat.setssellmode
                ,mat.setsbuymode
                ,mat.setsprsellmode
                ,mat.setsprbuymode
                ,mat.defaultdiscount HEDiscount
                ,mat.descr2  hedetaileddescr
                ,mat.factorycode  
                ,mat.notactive heForABolishement
                ,mat.isactive heisActive
                ,mat.itemtype  heclassification
                ,mat.maxdiscount hemaxdiscount
                ,mat.remarks
                ,mat.surid1 hesurcharge01code
                ,surc1.descr  hesurcharge01name
                ,mat.surid2 hesurcharge02code
                ,surc2.descr  hesurcharge02name
                ,mat.surid3 hesurcharge03code
                ,surc3.descr  hesurcharge03name
                ,mat.surid4 hesurcharge04code
                ,surc4.descr  hesurcharge04name
                ,mat.surid5 hesurcharge05code
                ,surc5.descr  hesurcharge05name
                ,mat.expvalue1 headdchrgval1
                ,mat.expvalue2 headdchrgval2
                ,mat.expvalue3 headdchrgval3
                ,mat.expvalue4 headdchrgval4
                ,mat.expvalue5 headdchrgval5
                ,mat.seclimitmin
                ,mat.seclimitmax
                ,mat.hasspec
                ,mat.guriteid
                ,mat.mnfid
                ,mat.busid
                ,mat.purprice  hepurchaseprice
                ,case when coalesce(mat.lastbuyprice,0) = 0 then mat.purprice else mat.lastbuyprice end helastbuyprice
                ,mat.purcurid
                ,mat.muint_1 muint1
                ,mat.orderdates
                ,mat.minlotqty
                ,mat.steplotqty
                ,mat.lotperiod
                ,mat.setsstoremode
                ,mat.setsautostore
                ,mat.setsprstoremode
                ,mat.mainszlid
                ,mat.alt1szlid
                ,mat.alt2szlid
                ,mat.mrpflag
                ,mat.startstock
                ,mat.endstock
                ,mat.fldstring1 heuserdeftext01
                ,mat.fldstring2 heuserdeftext02
                ,mat.fldstring3 heuserdeftext03
                ,mat.fldstring4 heuserdeftext04
                ,mat.fldstring5 heuserdeftext05
                ,mat.fldstring6 heuserdeftext06
                ,mat.fldfloat1 heuserdefnum01
                ,mat.fldfloat2 heuserdefnum02
                ,mat.fldfloat3 heuserdefnum03
                ,mat.fldfloat4 heuserdefnum04
                ,mat.fldfloat5 heuserdefnum05
                ,mat.fldfloat6 heuserdefnum06
                ,mat.flddate1 heuserdefdate01
                ,mat.flddate2 heuserdefdate02
                ,mat.flddate3 heuserdefdate03
                ,mat.fltid1 heUserDefArray01Code
                ,fldcustbl1.descr heUserDefArray01Name
                ,mat.fltid2 heUserdefarray02code
                ,fldcustbl2.descr  heuserdefarray02name
                ,mat.fltid3 heuserdefarray03code
                ,fldcustbl3.descr  heuserdefarray03name
                ,mat.ecomavailable
                ,mat.abcmask
                ,mat.abcddid
                ,mat.sncodemask
                ,mat.notnative
                ,mat.stockremainmode hepartinstockcontrol
                ,mat.replaced 
                ,mat.replacechain
                ,mat.bincode
                ,mat.taxfreeiteid
                ,mat.mrpgroupid
                ,mat.entrydate
                ,mat.mrppartitiontype
                ,mat.mrpplancode
                ,mat.costingmode
                ,mat.lastupddate
                ,mat.autosyn
                ,mat.warning
                ,mat.bustype
                ,mat.has_ean13 hasean13
                ,mat.prqtyformula
                ,mat.autoprod
                ,mat.backorderqtymode
                ,mat.useinretail
                ,mat.touchorder
                ,mat.crmcatid
                ,mat.isactivecrm
                ,case mat.allowtrade when 1 then 1 else 0 end HEBLOCKSALES
                ,case mat.allowtrade when 2 then 1 else 0 end HEBLOCKPURCHASES
                ,replace(replace('['+case when mat.surid1 is null then '' else cast(coalesce(mat.surid1,'') as varchar(15))+',' end+
                     case when mat.surid2 is null then '' else cast(coalesce(mat.surid2,'') as varchar(15))+',' end+
	                 case when mat.surid3 is null then '' else cast(coalesce(mat.surid3,'') as varchar(15))+',' end+
	                 case when mat.surid4 is null then '' else cast(coalesce(mat.surid4,'') as varchar(15))+',' end+
	                 case when mat.surid5 is null then '' else cast(coalesce(mat.surid5,'') as varchar(15))+',' end+']',',]',']'),'[]','') surchargegroupcodes
                ,replace('['+coalesce(surc1.descr,'')+coalesce(surc2.descr,'')+coalesce(surc3.descr,'')+coalesce(surc4.descr,'')+coalesce(surc5.descr,'')+']','[]','') surchargegroupnames

                  from material mat 
                  left join itemcategory itc  on ( mat.comid =itc.comid and mat.ictid =itc.codeid )
                  left join itemgroup  igp  on ( mat.comid = igp.comid and mat.igpid = igp.codeid )
                  left join itemgroup2  ig2  on ( mat.comid = ig2.comid and mat.igsid = ig2.codeid )
                  left join itemgroup3  ig3  on ( mat.comid = ig3.comid and mat.igtid = ig3.codeid )
                  left join itemqtycommision iqc on ( mat.comid = iqc.comid and mat.iqcid = iqc.codeid  )
                  left join matpricecategory mpc on ( mat.comid = mpc.comid and mat.mpcid = mpc.codeid ) 
                  left join fldcustbl1 on ( mat.fltid1 = fldcustbl1.codeid and fldcustbl1.domaintype = 2)
                  left join fldcustbl2 on ( mat.fltid2 = fldcustbl2.codeid and fldcustbl2.domaintype = 2)
                  left join fldcustbl3 on ( mat.fltid3 = fldcustbl3.codeid and fldcustbl3.domaintype = 2)
                  left join spsurcharges surc1 on (mat.surid1 = surc1.codeid and mat.comid = surc1.comid ) 
                  left join spsurcharges surc2 on (mat.surid2 = surc2.codeid and mat.comid = surc2.comid ) 
                  left join spsurcharges surc3 on (mat.surid3 = surc3.codeid and mat.comid = surc3.comid ) 
                  left join spsurcharges surc4 on (mat.surid4 = surc4.codeid and mat.comid = surc4.comid ) 
                  left join spsurcharges surc5 on (mat.surid5 = surc5.codeid and mat.comid = surc5.comid ) 
                where mat.comid = @CompanyId";
        }

        /// <summary>
        /// Keys are the upper-case forms of the statement's aliases, so an alias renamed in
        /// GetStatement no longer matches its key here.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Adds this entity's captions after the base ones. Dictionary.Add throws if a key is
            // already present, so a column must not be captioned both here and in the base class.
            base.SetColumnCaptions();

            Properties.Captions.Add( "HEITEMCODE", seCaptions.sItemCode );
            Properties.Captions.Add( "HEITEMNAME", seCaptions.sItemName );
            Properties.Captions.Add( "HECATEGORIES01CODE", seCaptions.sCategories01Code );
            Properties.Captions.Add( "HECATEGORIES02CODE", seCaptions.sCategories02Code );
            Properties.Captions.Add( "HECATEGORIES03CODE", seCaptions.sCategories03Code );
            Properties.Captions.Add( "HECATEGORIES04CODE", seCaptions.sCategories04Code );
            Properties.Captions.Add( "HECATEGORIES05CODE", seCaptions.sCategories05Code );
            // Names get captions here for categories 03 to 05 only. HECATEGORIES01NAME and
            // HECATEGORIES02NAME are not added in this method.
            Properties.Captions.Add( "HECATEGORIES03NAME", seCaptions.sCategories03name );
            Properties.Captions.Add( "HECATEGORIES04NAME", seCaptions.sCategories04name );
            Properties.Captions.Add( "HECATEGORIES05NAME", seCaptions.sCategories05name );
            Properties.Captions.Add( "REPLACEVALUE", seCaptions.sReplacementValue );
            // The key keeps the alias spelling MesUnitFactroRatio from the statement, upper-cased.
            Properties.Captions.Add( "MESUNITFACTRORATIO", seCaptions.sFactorRatio );
            // MU12MODE, MU13MODE and MU14MODE come from mu1_2mode, mu1_3mode and mu1_4mode. The
            // mu1formulamode column gets no caption here.
            Properties.Captions.Add( "MU12MODE", seCaptions.sMode2 );
            Properties.Captions.Add( "MU13MODE", seCaptions.sMode3 );
            Properties.Captions.Add( "MU14MODE", seCaptions.sMode4 );
            Properties.Captions.Add( "HEPRICECATEGORIESCODE", seCaptions.sPriceCategoryCode );
            Properties.Captions.Add( "HEPRICECATEGORIESDESCR", seCaptions.sPriceCategoryDesc );
            Properties.Captions.Add( "HERELITEMID", seCaptions.sRelitemId );
            Properties.Captions.Add( "HEVATCODEID", seCaptions.sVatCode );
            Properties.Captions.Add( "MTRMODE", seCaptions.sMtrMode );
            Properties.Captions.Add( "DIMMODE", seCaptions.sDimMode );
            Properties.Captions.Add( "HESALESPROPQUAN", seCaptions.sSalesRecQty );
            Properties.Captions.Add( "HEPURPROPQUAN", seCaptions.sPurchRecQty );
            // HECALCFROMVALUE holds the derived 2 or 0, not the raw qtyfromvalue.
            Properties.Captions.Add( "HECALCFROMVALUE", seCaptions.sCalcFromValue );
            Properties.Captions.Add( "REORDERLIMIT", seCaptions.sOrderLimit );
            Properties.Captions.Add( "ORDERDAYS", seCaptions.sOrderDays );
            Properties.Captions.Add( "ANALSALESCODE", seCaptions.sSalesAccCode );
            Properties.Captions.Add( "ANALPURCHASECODE", seCaptions.sPurchAccCode );
            // PRODCODE shares the generic sCode caption.
            Properties.Captions.Add( "PRODCODE", seCaptions.sCode );
            Properties.Captions.Add( "STDCOST", seCaptions.sStdCost );
            // CURRENCYID and PURCURID, which is added further down, both use sCurrencyID, so the
            // two currency columns show the same caption text.
            Properties.Captions.Add( "CURRENCYID", seCaptions.sCurrencyID );
            Properties.Captions.Add( "FWHSPRICE", seCaptions.sFrgCurSalesPrice );
            Properties.Captions.Add( "FRTLPRICE", seCaptions.sFrgCurPurchPrice );
            Properties.Captions.Add( "INTID", seCaptions.sIntrastatCode );
            Properties.Captions.Add( "IDMID", seCaptions.sTarriffClass );
            Properties.Captions.Add( "COMPOSITION", seCaptions.sComposition );
            Properties.Captions.Add( "KEPYO", seCaptions.sKepyocategory );
            Properties.Captions.Add( "ISGIFT", seCaptions.sGift );
            Properties.Captions.Add( "THIRDPART", seCaptions.sThirdPart );
            Properties.Captions.Add( "ONORDER", seCaptions.sOnOrder );
            Properties.Captions.Add( "ADDONPRC", seCaptions.sAddPrice );
            Properties.Captions.Add( "EXCLUSIV", seCaptions.sExclusive );
            Properties.Captions.Add( "SETSAUTOSELL", seCaptions.sAutoUpdSales );
            Properties.Captions.Add( "SETSAUTOBUY", seCaptions.sAutoUpdPurch );
            Properties.Captions.Add( "HEDETAILEDDESCR", seCaptions.sDescription );
            Properties.Captions.Add( "FACTORYCODE", seCaptions.sFactoryCode );
            // HEFORABOLISHEMENT comes from notactive and HEISACTIVE from isactive, which are two
            // separate source columns.
            Properties.Captions.Add( "HEFORABOLISHEMENT", seCaptions.sNotActive );
            Properties.Captions.Add( "HEISACTIVE", seCaptions.sActive );
            Properties.Captions.Add( "REMARKS", seCaptions.sRemarks );
            // The surcharge codes are the raw surid1 to surid5 values. The matching names come
            // from left joins and are null when no spsurcharges row matches.
            Properties.Captions.Add( "HESURCHARGE01CODE", seCaptions.sSurchargeCode01 );
            Properties.Captions.Add( "HESURCHARGE02CODE", seCaptions.sSurchargeCode02 );
            Properties.Captions.Add( "HESURCHARGE03CODE", seCaptions.sSurchargeCode03 );
            Properties.Captions.Add( "HESURCHARGE04CODE", seCaptions.sSurchargeCode04 );
            Properties.Captions.Add( "HESURCHARGE05CODE", seCaptions.sSurchargeCode05 );
            Properties.Captions.Add( "HESURCHARGE01NAME", seCaptions.sSurchargeName01 );
            Properties.Captions.Add( "HESURCHARGE02NAME", seCaptions.sSurchargeName02 );
            Properties.Captions.Add( "HESURCHARGE03NAME", seCaptions.sSurchargeName03 );
            Properties.Captions.Add( "HESURCHARGE04NAME", seCaptions.sSurchargeName04 );
            Properties.Captions.Add( "HESURCHARGE05NAME", seCaptions.sSurchargeName05 );
            // HEADDCHRGVAL1 to HEADDCHRGVAL5 are the expvalue1 to expvalue5 columns of material.
            Properties.Captions.Add( "HEADDCHRGVAL1", seCaptions.sExpencesValue1 );
            Properties.Captions.Add( "HEADDCHRGVAL2", seCaptions.sExpencesValue2 );
            Properties.Captions.Add( "HEADDCHRGVAL3", seCaptions.sExpencesValue3 );
            Properties.Captions.Add( "HEADDCHRGVAL4", seCaptions.sExpencesValue4 );
            Properties.Captions.Add( "HEADDCHRGVAL5", seCaptions.sExpencesValue5 );
            Properties.Captions.Add( "SECLIMITMIN", seCaptions.sMinSecLimit );
            Properties.Captions.Add( "SECLIMITMAX", seCaptions.sMaxSecLimit );
            Properties.Captions.Add( "HASSPEC", seCaptions.sHasSpec );
            Properties.Captions.Add( "GURITEID", seCaptions.sGuaranteeType );
            Properties.Captions.Add( "MNFID", seCaptions.sManufacturerCode );
            Properties.Captions.Add( "BUSID", seCaptions.sBusActivity );
            // HELASTBUYPRICE is the derived value that falls back to purprice.
            Properties.Captions.Add( "HELASTBUYPRICE", seCaptions.sLastPurchPrice );
            Properties.Captions.Add( "PURCURID", seCaptions.sCurrencyID );
            Properties.Captions.Add( "ORDERDATES", seCaptions.sOrderDate );
            Properties.Captions.Add( "MINLOTQTY", seCaptions.sMinSuppQuant );
            Properties.Captions.Add( "STEPLOTQTY", seCaptions.sStepSuppQuant );
            // MAINSZLID is captioned sLot, the same pairing the set and kit entity uses.
            Properties.Captions.Add( "MAINSZLID", seCaptions.sLot );
            // Only user-defined texts 05 and 06 get captions here. Texts 01 to 04 and the numeric
            // and date fields are not added in this method.
            Properties.Captions.Add( "HEUSERDEFTEXT05", seCaptions.sUserdeftext05 );
            Properties.Captions.Add( "HEUSERDEFTEXT06", seCaptions.sUserdeftext06 );
            // sUserDefArrayCode is a format string, and the list number fills its placeholder.
            Properties.Captions.Add( "HEUSERDEFARRAY01CODE", string.Format( seCaptions.sUserDefArrayCode, 1.ToString() ) );
            Properties.Captions.Add( "HEUSERDEFARRAY02CODE", string.Format( seCaptions.sUserDefArrayCode, 2.ToString() ) );
            Properties.Captions.Add( "HEUSERDEFARRAY03CODE", string.Format( seCaptions.sUserDefArrayCode, 3.ToString() ) );
            Properties.Captions.Add( "ABCMASK", seCaptions.sABCMask );
            Properties.Captions.Add( "ABCDDID", seCaptions.sABCAnalysisId );
            Properties.Captions.Add( "SNCODEMASK", seCaptions.sSNPrefix );
            Properties.Captions.Add( "NOTNATIVE", seCaptions.sNotNative );
            // HEPARTINSTOCKCONTROL carries the stockremainmode column.
            Properties.Captions.Add( "HEPARTINSTOCKCONTROL", seCaptions.sStockControl );
            Properties.Captions.Add( "BINCODE", seCaptions.sBINCode );
            Properties.Captions.Add( "TAXFREEITEID", seCaptions.sTaxFreeID );
            Properties.Captions.Add( "ENTRYDATE", seCaptions.sEntryDate );
            // HEBLOCKSALES, HEBLOCKPURCHASES and the two surcharge group columns get no caption in
            // this method.
            Properties.Captions.Add( "WARNING", seCaptions.sWarningMessage );
        }
    }

    /// <summary>
    /// Migrates the sizes of each size list. Each non-null SIZEn column of a SIZELIST row becomes
    /// its own row with a slot position.
    /// </summary>
    [ sedfMigrationItem( "Hercules", sedfSystemType.Atlantis, "sedfItemSizes" ) ]
    public class sedfItemSizes : sedfItemSizesBase
    {
        /// <summary>
        /// SIZECODE pads the slot number to six characters with RIGHT('000000' + n, 6), so slot 12
        /// gives '000012'. A name of only spaces trims to length 0 and also becomes CHAR(45). A
        /// null name passes the CASE unchanged and is then removed by the IS NOT NULL test on the
        /// inner column. The scalar subquery on matparams raises an error if the company has more
        /// than one matparams row.
        /// </summary>
        protected override string GetStatement()
        {
            // Builds one SELECT per size slot, from 1 up to matparams.numsizes for the company,
            // and joins them with UNION ALL. The last slot gets no trailing UNION ALL. Example:
            // with numsizes = 3, the SIZE1, SIZE2 and SIZE3 columns of each SIZELIST row become up
            // to three rows. Their SIZECODE values are '000001', '000002' and '000003', and
            // SIZEPOS is 1, 2 and 3. If numsizes is null or 0, the loop never runs and an empty
            // inner select is used instead, so no rows come back. The outer filter drops slots
            // whose SIZEn is null. A blank name is replaced by CHAR(45) so that the row is still migrated with a
            // non-empty name. @CompanyId is passed on through sp_executesql because the dynamic
            // text runs in its own scope and cannot see the outer parameter.
            return @"declare @SQL nvarchar(max)
                declare  @MAXSIZES int
                declare @START INT
                SET @START=1
                set @MAXSIZES = (select numsizes from matparams  where comid=@CompanyId )
                set @SQL = 'SELECT HECODEID,HEDESCR,CASE WHEN (LEN(RTRIM(LTRIM(HESIZENAME))) = 0  ) THEN CHAR(45) ELSE HESIZENAME END  HESIZENAME ,SIZECODE,SIZEPOS FROM ('

                while (@START <= @MAXSIZES )
                BEGIN
                select @SQL = @SQL +
                (CASE WHEN (@START < @MAXSIZES  ) THEN
                'SELECT CODEID HECODEID,DESCR HEDESCR,SIZE'+ LTRIM(STR(@START))+ ' HESIZENAME ,RIGHT(''000000''+LTRIM(RTRIM(STR('+ RTRIM(LTRIM(STR(@START))) + '))),6) SIZECODE, ' + LTRIM(STR(@START)) + ' SIZEPOS FROM SIZELIST WHERE COMID=@CompanyId UNION ALL '
                ELSE 
                'SELECT CODEID HECODEID,DESCR HEDESCR,SIZE'+LTRIM(STR(@START))+ ' HESIZENAME ,RIGHT(''000000''+LTRIM(RTRIM(STR('+ RTRIM(LTRIM(STR(@START))) + '))),6) SIZECODE, ' + LTRIM(STR(@START)) + ' SIZEPOS FROM SIZELIST WHERE COMID=@CompanyId' 
                END )
                SET  @START=@START+1
                END
                if (@START = 1) select @SQL = @SQL + 'SELECT NULL HECODEID,NULL HEDESCR,NULL HESIZENAME,NULL SIZECODE,NULL SIZEPOS WHERE 1=0'
                select @SQL = @SQL + ' ) SIZES WHERE HESIZENAME IS NOT NULL' 
                exec sys.sp_executesql @SQL, N'@CompanyId nvarchar(max)', @CompanyId";
        }

        /// <summary>
        /// Runs the base initialization before setting AutoSize, so this value replaces any
        /// AutoSize the base sets.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Lets the column widths follow their content.
            Properties.AutoSize = true;
        }

        protected override void SetColumnCaptions()
        {
            // The five keys added after this call match the column names of the outer select in
            // GetStatement.
            base.SetColumnCaptions();
            Properties.Captions.Add( "HECODEID", seCaptions.sCodeID );
            Properties.Captions.Add( "HEDESCR", seCaptions.sDescription );
            Properties.Captions.Add( "HESIZENAME", seCaptions.sName );
            Properties.Captions.Add( "SIZECODE", seCaptions.sCode );
            Properties.Captions.Add( "SIZEPOS", seCaptions.sSizePos );
        }
    }

    /// <summary>
    /// Migrates item serial numbers by reading sernum joined to material.
    /// </summary>
    [sedfMigrationItem( "Hercules", sedfSystemType.Atlantis, "sedfItemSerialNums" )]
    public class sedfItemSerialNums : sedfItemSerialNumsBase
    {
        /// <summary>
        /// The company is chosen through the item's mat.comid, because sernum is not filtered by
        /// company. For example, two sernum rows with the same item, serial and extra fields but
        /// dated on two days give one row with the earlier date.
        /// </summary>
        protected override string GetStatement()
        {
            // Returns one row per item, serial number and pair of extra fields. TransactionDate is
            // the earliest transaction date in that group. A serial number that appears with
            // different extra-field values gives more than one row. The inner join drops serial
            // numbers whose item is not in material.
            return @"select 
                 mat.id ItemID
                ,mat.code ItemCode
                ,mat.[DESCRIPTION] ItemName
                ,sernum.sernum hecode
                ,sernum.snextrafield1  Userdeftext01
                ,sernum.snextrafield2  Userdeftext02
                ,min(sernum.TRNDATE) TransactionDate
                from sernum
                inner join material mat on ( sernum.iteid = mat.id )
                where mat.comid = @CompanyId
                group by
                 mat.id 
                ,mat.code 
                ,mat.[DESCRIPTION] 
                ,sernum.sernum 
                ,sernum.snextrafield1  
                ,sernum.snextrafield2";
        }

        public override void Init()
        {
            base.Init();
            // Lets column widths follow their content, as in the sizes entity.
            Properties.AutoSize = true;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // The indexer on a Dictionary adds the key or overwrites a caption the base already
            // set, so ITEMCODE cannot throw on a duplicate. TRANSACTIONDATE uses Add, which throws
            // if the key is already present.
            Properties.Captions[ "ITEMCODE" ] = seCaptions.sItemCode;
            Properties.Captions.Add( "TRANSACTIONDATE", seCaptions.sTransDate );
        }
    }

    /// <summary>
    /// Migrates item colors. Unlike the other classes here, it derives from the generic entity base
    /// and sets its own Name and Description in Init.
    /// </summary>
    [sedfMigrationItem( "Hercules", sedfSystemType.Atlantis, "sedfColors" )]
    public class sedfColors : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.AutoSize = true;
            // Name is the fixed string 'Colors', and Description comes from seResources.
            Properties.Name = "Colors";
            Properties.Description = seResources.sColors;
        }

        protected override void SetColumnCaptions()
        {
            // Replaces the whole caption set instead of adding to the base one, so only these four
            // columns get captions.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // HEITEMID matches the heitemid alias of itecolor.iteid.
            captions.Add( "HEITEMID", seCaptions.sItemID );
            captions.Add( "HECOLORCODE", seCaptions.sColorCode );
            captions.Add( "HECOLORNAME", seCaptions.sColorName );
            // HEINAT01NAME is the column that carries the constant 'Migration Colors'.
            captions.Add( "HEINAT01NAME", seCaptions.sName );
            Properties.Captions = captions;
        }

        /// <summary>
        /// LEN ignores trailing spaces in SQL Server, so a value of only spaces also counts as
        /// zero-length and gives 'none'. When colordescr and colorcode are both null, LEN returns
        /// null, the ELSE branch runs and the name stays null. For example, colordescr ' red '
        /// becomes 'RED'. Each itecolor row of the company's items gives one row, with no
        /// de-duplication.
        /// </summary>
        protected override string GetStatement()
        {
            // The color name comes from colordescr, or colorcode when colordescr is null. It is
            // trimmed and upper-cased. When the value is zero-length it becomes 'none'. Every row
            // carries the fixed name 'Migration Colors' in HEINAT01NAME.
            return @"select 
                 iteid heitemid
                ,colorcode hecolorcode
                ,'Migration Colors' HEINAT01NAME
                ,case when (len(coalesce(colordescr,colorcode)) = 0 ) then 'none' else rtrim(ltrim(upper(coalesce(colordescr,colorcode)))) end hecolorname
                from itecolor
                inner join material mat on mat.id=itecolor.iteid 
                where mat.comid=@CompanyId";
        }
    }

    /// <summary>
    /// Migrates kit and set specifications from composition. It returns one row per component line,
    /// or one row per color and size split of a line.
    /// </summary>
    [sedfMigrationItem( "Hercules", sedfSystemType.Atlantis, "sedfSetKitSpecs" )]
    public class sedfSetKitSpecs : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            // AutoSize is turned off for this entity, while the other entities in this file turn
            // it on.
            Properties.AutoSize = false;
            // Name is the fixed string 'SetKitSpecs', and Description comes from seResources.
            Properties.Name = "SetKitSpecs";
            Properties.Description = seResources.sSetKitSpecs;
        }

        /// <summary>
        /// heComboSpecQTY is the parent item's cmpqty, repeated on each of its component rows. For
        /// example, a composition line with three compositioncolorsize rows gives three rows, each
        /// with its own pqty and the same combo.id. If a split row's pqty is null, heQtyRel still
        /// falls back to componentqty, and it becomes 1 when componentqty is null too.
        /// </summary>
        protected override string GetStatement()
        {
            // Reads one row per kit or set component, or one row per color and size split of it
            // when compositioncolorsize has rows for it. Without such a split, the color and size
            // are null and the quantity falls back to componentqty, and then to 1. Rows whose
            // component item no longer exists in material are dropped by the inner join. The
            // company filter applies only to the parent item.
            return @"select
                 combo.id  
                ,combo.iteid heComboSpecItemID
                ,mat.code heComboSpecItemCode
                ,mat.[description] heComboSpecItemName
                ,mat.cmpqty heComboSpecQTY
                ,combo.iteidcomponent SpecLineItemId
                ,comboitem.code SpecLineItemCode
                ,comboitem.[description] SpecLineItemName
                ,comboitem.mainszlid
                ,coalesce(combocolor.pqty,combo.componentqty,1) heQtyRel
                ,combo.linetype
                ,combo.coef heValDistrFactor
                ,combo.prlinetype
                ,combocolor.CCOLORCODE hecolorcode
                ,combocolor.cSize hesizepos
                from composition combo
                inner join material mat on mat.id=combo.iteid
                inner join material comboitem on comboitem.id=iteidcomponent
                left join compositioncolorsize combocolor on combo.id = combocolor.cmpid
                where mat.comid=@CompanyId";
        }

        protected override void SetColumnCaptions()
        {
            // The keys added after this call match the statement's aliases in upper case.
            base.SetColumnCaptions();
            Properties.Captions.Add( "HECOMBOSPECITEMID", seCaptions.sItemID );
            Properties.Captions.Add( "HECOMBOSPECITEMCODE", seCaptions.sItemCode );
            Properties.Captions.Add( "HECOMBOSPECITEMNAME", seCaptions.sItemName );
            // HECOMBOSPECQTY and HEQTYREL both use sQuantity, so the parent's quantity and the
            // line quantity show the same caption.
            Properties.Captions.Add( "HECOMBOSPECQTY", seCaptions.sQuantity );
            Properties.Captions.Add( "SPECLINEITEMID", seCaptions.sLineItemId );
            Properties.Captions.Add( "SPECLINEITEMCODE", seCaptions.sLineItemCode );
            Properties.Captions.Add( "SPECLINEITEMNAME", seCaptions.sLineItemName );
            Properties.Captions.Add( "MAINSZLID", seCaptions.sLot );
            Properties.Captions.Add( "HEQTYREL", seCaptions.sQuantity );
            Properties.Captions.Add( "LINETYPE", seCaptions.sLineType );
            Properties.Captions.Add( "HEVALDISTRFACTOR", seCaptions.sFactor );
            Properties.Captions.Add( "PRLINETYPE", seCaptions.sProductionLineType );
            // HECOLORCODE and HESIZEPOS are null on lines that have no color and size split.
            Properties.Captions.Add( "HECOLORCODE", seCaptions.sColorCode );
            Properties.Captions.Add( "HESIZEPOS", seCaptions.sSizePos );
        }
    }

    /// <summary>
    /// Migrates the third and fourth units of measure of items as alternative-unit rows.
    /// </summary>
    [sedfMigrationItem( "Hercules", sedfSystemType.Atlantis, "sedfItemAlterMeasurementUnits" )]
    public class sedfItemAlterMeasurementUnits : sedfItemAlterMeasurementUnitsBase
    {
        /// <summary>
        /// The left join is followed by a WHERE test on mat.comid, which an unmatched row cannot
        /// pass, so the join behaves as an inner join. For example, with MU1 = 1, MU2 = 2, mu3 = 2
        /// and mu4 = 5, the mu3 row is dropped because it equals MU2. Only unit 5 is returned, with
        /// StrictRel from MU1_4MODE and FactorRatio from MU4_1.
        /// </summary>
        protected override string GetStatement()
        {
            // Turns the third and fourth units of measure (mu3, mu4) into alternative-unit rows,
            // with one row per item and unit. A unit is skipped when it is null or equals the main
            // unit (MU1) or the secondary unit (MU2), since those are already carried on the item
            // itself. The coalesce to -1 matters because a comparison with a null MU1 or MU2 would
            // otherwise reject the row. DISTINCT collapses the case where mu3 and mu4 hold the
            // same unit with the same mode and ratio.
            return @"select distinct
                 tmp.heItemID 
                ,tmp.MesUnitCode
                ,tmp.StrictRel
                ,tmp.FactorRatio
                ,mat.code heitemcode
                ,mat.[Description] heitemname
                from
                (
                select m1.ID heItemID, [mu3] MesUnitCode ,[MU1_3MODE] StrictRel ,[MU3_1] FactorRatio 
                from material m1 
                where comid=@COMPANYID and mu3 is not null
                union all
                select m2.ID heItemID, [mu4] MesUnitCode, [MU1_4MODE] StrictRel, [MU4_1] FactorRatio 
                from material m2 
                where comid=@CompanyId and mu4 is not null
                ) tmp
                left join material mat on mat.id=tmp.heitemid
                where 
                mat.comid=@COMPANYID and
                tmp.MesUnitCode <> coalesce(mat.[MU1],-1) and
                tmp.MesUnitCode <> coalesce(mat.[MU2],-1)";
        }

        public override void Init()
        {
            base.Init();
            // Lets column widths follow their content, as in the other entities that turn AutoSize
            // on.
            Properties.AutoSize = true;
        }

        /// <summary>
        /// Some keys here, such as HEOPTIONALPACKID, BARCODE and QTY, are not returned by this
        /// query. They only take effect if the base class or the target layout produces those
        /// columns.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add( "HEOPTIONALPACKID", seCaptions.sID );
            // HEITEMNAME matches the heitemname alias. HEITEMCODE is not added in this method.
            Properties.Captions.Add( "HEITEMNAME", seCaptions.sItemName );
            Properties.Captions.Add( "HECODE", seCaptions.sCode );
            Properties.Captions.Add( "HENAME", seCaptions.sName );
            Properties.Captions.Add( "ISACTIVE", seCaptions.sActive );
            Properties.Captions.Add( "BARCODE", seCaptions.sBarcode );
            Properties.Captions.Add( "QTY", seCaptions.sQuantity );
            // MESUNITCODE and FACTORRATIO match the MesUnitCode and FactorRatio columns of the
            // union. StrictRel and heItemID get no caption in this method.
            Properties.Captions.Add( "MESUNITCODE", seCaptions.sMeasurementUnitID );
            Properties.Captions.Add( "FACTORRATIO", seCaptions.sFactorRatio );
        }
    }

}
