/*
 * Builds the SQL that pulls approved sales documents of one company and date range from the
 * Atlantis database, one row per document line, and gives the result columns display captions.
 * GetStatement joins each fintrade header to its storetrade row and to a combined set of item
 * lines and additional-charge rows, so header fields repeat on every row of the same document.
 * SetColumnCaptions then maps the upper-cased column aliases of that query to captions from
 * seCaptions. The two overrides are linked only by those alias names, so renaming an alias in the
 * SQL without changing its caption key, or the other way round, breaks the match. The caller must
 * bind @CompanyId, @dateFrom and @dateTo.
 */
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// The attribute ties this class to sedfSystemType.Atlantis, and its third argument repeats the
    /// class name as a plain string, so renaming the class means updating that string by hand.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSalesEntries")]
    public class sedfSalesEntries : Entities.sedfSalesEntriesBase
    {


        protected override string GetStatement()
        {
            // The derived table stl uses UNION ALL to stack item lines from storetradelines and
            // additional charges from expensesanalysis. Both halves must keep the same column
            // count and order, and result names come from the first half, so a column added to one
            // half needs a null placeholder at the same position in the other. Each output row is
            // one header joined to one such entry, so the inner join drops a document with neither
            // lines nor charges. Suffixed aliases such as salescost1, phgid1 or pccoef21 keep line
            // values apart from header columns with the same source name.
            return @"select 
                 ftr.id hedocentriesheid
                ,ftr.cusid hecustomerid
                ,cus.code hecustomercode
                ,cus.[name] hecustomername
                ,cus.afm  hetin
                ,ftr.addid heCustomerBraID
                ,coalesce(custaddress.descr,'Έδρα') heCstmBranchname
                ,ftr.dsrid hecommdoctypesid
                ,ds.code hecommdoctypescode
                ,ds.codeprefix hecommdoctypesshortcut
                ,ftr.ftrdate heofficialdate
                ,ftr.tradecode hedoccode
                ,ftr.dsrnumber hedocnum
                ,ftr.approved heapproved
                ,ftr.[status] hestatus
                ,ftr.colidsalesman hesalesmanid
                ,salesman.code hesalesmancode
                ,salesman.[name] hesalesmanname
                ,ftr.AMOUNT heTotalNetAmount
                ,ftr.totamount heTotalAmount
                ,ftr.traderrate heExRateEntity 
                ,ftr.braid hecmbrid
                ,ftr.approvaldate heentrydate
                ,ftr.isprinted heisprinted
                ,ftr.curid hetranscurrid
                ,cur.code hecurrencycode
                ,cur.descr hecurrencydescr
                ,ftr.expenses
                ,ftr.iscancelled
                ,ftr.justification hedocJustification
                ,ftr.ftridcancelling
                ,ftr.diffexchval
                ,ftr.ptrid hepaymenttermid
                ,pay.descr hepaymentname
                ,ftr.localrate heexratebook
                ,fldid  heLncsID
                ,fldtype heLncsType
                ,(1*ftr.kepyoqtyupd) hekepyoamount
                ,(ftr.lkepyoamount*ftr.kepyovalupd) hebkepyoval
                ,sto.stoid hecommercialentrieshecbwhid
                ,sto.secstoid hecommercialentrieshecbwhid2
                ,sto.ordbyperid heorderedcstmid
                ,sto.ordbyaddid heorderedcsbrid
                ,sto.shptoperid heshiptocstmid
                ,sto.shptoaddid heshiptocsbrid
                ,sto.vatstatus hedocvatstatus
                ,sto.deliverydate hedocexecutiondate
                ,sto.ledifactrate
                ,sto.secjustification hedocJustification2
                ,sto.shcid  hetpurid
                ,sto.shipaddress 
                ,sto.shvid heshpmid
                ,sto.rotid heitinid
                ,sto.carid hecarrierid
                ,sto.prcdisc1  hedoctdiscperc
                ,sto.prcdisc2 hedochetdiscperc
                ,sto.valdisc1  hedochevaldisc1 
                ,sto.valdisc2 hedochevaldisc2
                ,[sto].[status]
                ,sto.prcdisc hedocdiscperc
                ,sto.valdisc hedocvaldisc
                ,sto.tvaldisc hedoctotvaldisc
                ,sto.netamount
                ,sto.trsid hetrmnid
                ,sto.updatedest
                ,sto.salescost
                ,sto.phgid
                ,sto.spcid
                ,sto.bincode
                ,sto.binseccode
                ,sto.brasecid
                ,sto.lotcode helotcode
                ,sto.deliverytime
                ,sto.inttriangle
                ,sto.pccoef
                ,sto.expvalue1
                ,sto.expvalue2
                ,sto.prpolicystr
                ,sto.prdftrid
                ,sto.customcode
                ,sto.greids
                ,sto.pccoef1
                ,sto.pccoef2
                ,sto.pccoef3
                ,sto.pccoef4
                ,sto.pccoef5
                ,sto.dlvtypeid
                ,sto.intrastatid
                ,sto.depositvalue
                ,sto.scnid
                ,sto.custftrid
                ,sto.dczid
                ,sto.dkid
                ,sto.grossdiscount
                ,sto.taxfreeid
                ,sto.lotexpiredate
                ,sto.retailcardid
                ,helineid
                ,stl.heReason
                ,stl.linenum helinenum
                ,stl.stoid helineWharehouseID
                ,stl.secstoid helineSecWharehouseID
                ,stl.deliverydate helineexecutiondate
                ,stl.iteid heitemid
                ,mat.code heitemcode
                ,mat.[description] heitemdescription
                ,stl.iqcid 
                ,stl.dim1
                ,stl.dim2
                ,stl.dim3
                ,stl.[weight]
                ,stl.vtcid helinevatcategoryid
                ,stl.volume
                ,stl.muid 
                ,stl.primaryqty heaqty
                ,stl.secondaryqty hebqty
                ,stl.mumode
                ,stl.price hecentlinesheprice
                ,stl.prcdisc1 heLineTDiscLinePerc
                ,stl.prcdisc2 heLineTDiscLinePerc2
                ,stl.valdisc1 heLineTDiscLineVal
                ,stl.valdisc2 heLineTDiscLineVal2
                ,stl.linevalue
                ,stl.netlinevalue heLinenetval
                ,stl.itemlinevalue heAssetLinevalue
                ,stl.vatamount heLineTVATVal
                ,stl.justification 
                ,stl.parid helotnumberid
                ,lot.code helotcode1
                ,stl.bincode bincode1
                ,stl.binseccode binseccode1
                ,stl.extstr1 lineuserdeftext01
                ,stl.numusr1 lineuserdefnum01
                ,stl.numusr2 lineuserdefnum02
                ,stl.numusr3 lineuserdefnum03
                ,stl.salescost salescost1
                ,stl.compmode
                ,stl.linetype helinetype
                ,stl.phgid phgid1
                ,stl.phsid
                ,stl.spcid hecmpsid
                ,stl.extqty
                ,stl.efkvalue heTExciceTaxVal
                ,stl.lotcode helotcode2
                ,stl.heserialnumbercode
                ,stl.deliverytime deliverytime1
                ,stl.intvatamount
                ,stl.pccoef pccoef21
                ,stl.prpolicystr prpolicystr2
                ,stl.giftqty
                ,stl.oppid LineoptionalpackID
                ,stl.smnid helinesalesmanid
                ,stl.relstlid
                ,stl.mlsid
                ,stl.phsgroupid
                ,stl.ccoid lineCostCenter
                ,stl.origincntid
                ,stl.busid hesegment01id
                ,stl.secbusid hesegment02id
                ,stl.supplieritecode 
                ,stl.selectbarcode heScanCode
                ,stl.secjustification helinesecJustificaton
                ,stl.heexpelinenum
                ,stl.heexpeID
                ,stl.hehAdditionalChargeName
                ,stl.heAdchValue
                ,stl.heAdchVATValue
                from fintrade ftr 
                inner join storetrade sto on sto.ftrid=ftr.id
                inner join  (
                select
                 itline.ftrid
                ,itline.id  helineid
                ,'Γραμμές Παραστατικών' heReason
                ,itline.linenum 
                ,itline.stoid
                ,itline.secstoid
                ,itline.deliverydate
                ,itline.iteid 
                ,itline.iqcid
                ,itline.dim1
                ,itline.dim2
                ,itline.dim3
                ,itline.[weight]
                ,itline.vtcid
                ,itline.volume
                ,itline.muid
                ,itline.primaryqty
                ,itline.secondaryqty
                ,itline.mumode
                ,itline.price 
                ,itline.prcdisc1 
                ,itline.prcdisc2
                ,itline.valdisc1 
                ,itline.valdisc2
                ,itline.linevalue
                ,itline.netlinevalue 
                ,itline.itemlinevalue 
                ,itline.vatamount 
                ,itline.justification
                ,itline.parid
                ,itline.bincode
                ,itline.binseccode
                ,itline.extstr1 
                ,itline.numusr1 
                ,itline.numusr2 
                ,itline.numusr3 
                ,itline.salescost
                ,itline.compmode
                ,itline.linetype 
                ,itline.phgid
                ,itline.phsid
                ,itline.spcid
                ,itline.extqty
                ,itline.efkvalue 
                ,itline.lotcode 
                ,itline.deliverytime
                ,itline.intvatamount
                ,itline.pccoef
                ,itline.prpolicystr
                ,itline.giftqty
                ,itline.oppid
                ,itline.smnid 
                ,itline.relstlid
                ,itline.mlsid
                ,itline.phsgroupid
                ,itline.ccoid
                ,itline.origincntid
                ,itline.busid 
                ,itline.secbusid 
                ,itline.supplieritecode
                ,itline.selectbarcode 
                ,itline.secjustification
                ,itline.comid
                ,sernum.sernum heserialnumbercode
                ,null  heexpelinenum
                ,null heexpeID
                ,null hehAdditionalChargeName
                ,null heAdchValue
                ,null heAdchVATValue
                 from storetradelines itline 
                 left join sernum on itline.iteid = sernum.iteid and itline.ftrid=sernum.ftrid and sernum.stlid=itline.id
                 where itline.comid=@CompanyId
                union all 
                select 
                 expe.ftrid
                ,null helineid
                ,'Πρόσθετες Χρεώσεις' heReason
                ,null linenum 
                ,null stoid
                ,null secstoid
                ,null deliverydate
                ,null iteid 
                ,null iqcid
                ,null dim1
                ,null dim2
                ,null dim3
                ,null [weight]
                ,null vtcid
                ,null volume
                ,null muid
                ,null primaryqty
                ,null secondaryqty
                ,null mumode
                ,null price 
                ,null prcdisc1 
                ,null prcdisc2
                ,null valdisc1 
                ,null valdisc2
                ,null linevalue
                ,null netlinevalue 
                ,null itemlinevalue 
                ,null vatamount 
                ,null justification
                ,null parid
                ,null bincode
                ,null binseccode
                ,null extstr1 
                ,null numusr1 
                ,null numusr2 
                ,null numusr3 
                ,null salescost
                ,null compmode
                ,null linetype 
                ,null phgid
                ,null phsid
                ,null spcid
                ,null extqty
                ,null efkvalue 
                ,null lotcode 
                ,null deliverytime
                ,null intvatamount
                ,null pccoef
                ,null prpolicystr
                ,null giftqty
                ,null oppid
                ,null smnid 
                ,null relstlid
                ,null mlsid
                ,null phsgroupid
                ,null ccoid
                ,null origincntid
                ,null busid 
                ,null secbusid 
                ,null supplieritecode
                ,null selectbarcode 
                ,null secjustification
                ,expe.comid
                ,null  heserialnumbercode
                ,expe.linenum  heexpelinenum
                ,expe.surid heexpeID
                ,sur.descr hehAdditionalChargeName
                ,expe.survalue heAdchValue
                ,expe.survatvalue heAdchVATValue
                from expensesanalysis expe 
                inner join spsurcharges sur on expe.surid = sur.codeid and expe.comid=sur.comid
                where expe.comid=@CompanyId
                ) stl on stl.ftrid=ftr.id and stl.comid=ftr.comid
                inner join customer cus on ftr.cusid = cus.id and ftr.comid=cus.comid
                inner join docseries ds on ftr.dsrid = ds.codeid and ftr.comid=ds.comid and ds.domaintype=2
                inner join fincustdoctype  on fincustdoctype.codeid =ds.doctypeid and fincustdoctype.comid = ds.comid 
                left  join salesman on ftr.colidsalesman = salesman.id
                left join custaddress on ftr.addid = custaddress.id
                left join currency cur on ftr.curid = cur.codeid
                left join paymentterms pay on ftr.ptrid = pay.codeid and ftr.comid=pay.comid
                left join [partition] lot on stl.parid=lot.id and stl.iteid = lot.iteid
                left join material mat on stl.iteid = mat.id and stl.comid=mat.comid
                where 
                 ftr.comid=@CompanyId and 
                (ftr.ftrdate >= @dateFrom and ftr.ftrdate <= @dateTo) and
                 ftr.[source] = 5 and
                (ftr.approved = 1 and ftr.iscancelled = 0  and ftr.ftridcancelling is null) and
                (fincustdoctype.tnacode not in (3,6,8,9,10,16,17,18,19,21,22)) and
                not exists(
                select 
                  fintransform .destid
                from fintransform  
                inner join fintrade dtrf on dtrf.id=fintransform.destid
                left join docseries dos on dtrf.dsrid = dos.codeid and dtrf.comid=dos.comid and dos.domaintype = 2 
                left join fincustdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                where fintransform.sourceid = ftr.id and fdt.tnacode in (3,6,8,9,10,16,17,18,19,21,22))";
        }

        /// <summary>
        /// Fills Properties.Captions with display captions keyed by the query's column aliases in
        /// upper case, so heexpeID becomes HEEXPEID. Nothing here reads the query, so these keys
        /// must be kept in step with the aliases in GetStatement by hand. An alias without a key
        /// here, such as hedocentriesheid or heofficialdate, gets only what the base method adds,
        /// if anything.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Calls the base first, so whatever captions it defines are already in
            // Properties.Captions before the query-specific entries below are added.
            base.SetColumnCaptions();
            // HEEXPEID and HEEXPELINENUM, like the three additional-charge columns at the end, are
            // filled only on rows from expensesanalysis and are null on item-line rows.
            // HEEXPELINENUM shares the sLineNum caption with HELINENUM, which carries the item
            // line number instead.
            Properties.Captions.Add("HEEXPEID", seCaptions.sSurchargeName01);
            Properties.Captions.Add("HEEXPELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HESCANCODE", seCaptions.sBarcode);
            Properties.Captions.Add("LINECOSTCENTER", seCaptions.sCostCenter);
            Properties.Captions.Add("ORIGINCNTID", seCaptions.sCountryID);
            Properties.Captions.Add("PHSGROUPID", seCaptions.sGroupID);
            Properties.Captions.Add("GIFTQTY", seCaptions.sGiftQty);
            Properties.Captions.Add("LINEOPTIONALPACKID", seCaptions.sPackage1);
            // Serial numbers come from a left join on item, document and line id. A line with no
            // serial gives null here, and a line matched by several serial rows appears once per
            // match, repeating its quantities and values each time.
            Properties.Captions.Add("HESERIALNUMBERCODE", seCaptions.sSerialNum);
            Properties.Captions.Add("EXTQTY", seCaptions.sExtraQty);
            Properties.Captions.Add("HETEXCICETAXVAL", seCaptions.sExciseTax);
            Properties.Captions.Add("COMPMODE", seCaptions.sCompItem);
            Properties.Captions.Add("HELINENETVATVAL", seCaptions.sLineNetVatVal);
            Properties.Captions.Add("HELINENETVAL", seCaptions.sLineNetVal);
            Properties.Captions.Add("LINEVALUE", seCaptions.sLineVal);
            Properties.Captions.Add("MUMODE", seCaptions.sMeasurementUnitMode);
            Properties.Captions.Add("DIM1", seCaptions.sDimension1);
            Properties.Captions.Add("DIM2", seCaptions.sDimension2);
            Properties.Captions.Add("DIM3", seCaptions.sDimension3);
            Properties.Captions.Add("IQCID", seCaptions.sSuppliesIndicator);
            Properties.Captions.Add("PRDFTRID", seCaptions.sProductionOrder);
            Properties.Captions.Add("RETAILCARDID", seCaptions.sRetailCard);
            // PCCOEF through PCCOEF5 are the storetrade header cost factors. The line-level factor
            // is aliased pccoef21, and PCCOEF21 reuses the sCostFactor2 caption further down
            // instead of having one of its own.
            Properties.Captions.Add("PCCOEF", seCaptions.sCostFactor);
            Properties.Captions.Add("PCCOEF1", seCaptions.sCostFactor1);
            Properties.Captions.Add("PCCOEF2", seCaptions.sCostFactor2);
            Properties.Captions.Add("PCCOEF21", seCaptions.sCostFactor2);
            Properties.Captions.Add("PCCOEF3", seCaptions.sCostFactor3);
            Properties.Captions.Add("PCCOEF4", seCaptions.sCostFactor4);
            Properties.Captions.Add("PCCOEF5", seCaptions.sCostFactor5);
            Properties.Captions.Add("BRASECID", seCaptions.sBranchID);
            Properties.Captions.Add("SPCID", seCaptions.sSpecification);
            // HECMPSID is the line's spcid and SPCID the header's, so both columns show the same
            // sSpecification caption. Likewise PHGID (header) and PHGID1 (line) both use sGroupID,
            // which PHSGROUPID also uses.
            Properties.Captions.Add("HECMPSID", seCaptions.sSpecification);
            Properties.Captions.Add("PHGID", seCaptions.sGroupID);
            Properties.Captions.Add("PHGID1", seCaptions.sGroupID);
            // SALESCOST is the storetrade header value; the line value arrives as SALESCOST1 and
            // gets the separate sCostVal caption.
            Properties.Captions.Add("SALESCOST", seCaptions.sCalcSalesCost);
            Properties.Captions.Add("UPDATEDEST", seCaptions.sFlag00);
            Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
            Properties.Captions.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            // The query keeps only documents with ftridcancelling null, iscancelled equal to 0 and
            // approved equal to 1. FTRIDCANCELLING, ISCANCELLED and HEAPPROVED therefore hold
            // those same values on every exported row.
            Properties.Captions.Add("FTRIDCANCELLING", seCaptions.sIsCanceling);
            Properties.Captions.Add("DIFFEXCHVAL", seCaptions.sExchangeDif);
            Properties.Captions.Add("HETPURID", seCaptions.sTransportPurpose);
            Properties.Captions.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HETIN", seCaptions.sTIN);
            Properties.Captions.Add("HECUSTOMERBRAID", seCaptions.sCustomerbranchId);
            // When the custaddress join finds no match or the description is null, coalesce puts a
            // fixed text label here, so this column is never null.
            Properties.Captions.Add("HECSTMBRANCHNAME", seCaptions.sCustomerbranchName);
            Properties.Captions.Add("HECOMMDOCTYPESID", seCaptions.sCommDocTypeID);
            // This is the series' codeprefix. Only series with domaintype 2 are joined, and the
            // inner join drops any document whose series fails that test.
            Properties.Captions.Add("HECOMMDOCTYPESSHORTCUT", seCaptions.sCommDocTypeName);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HEAPPROVED", seCaptions.sApproved);
            Properties.Captions.Add("HESALESMANCODE", seCaptions.sSalesmanCode);
            Properties.Captions.Add("HESALESMANNAME", seCaptions.sSalesmanName);
            Properties.Captions.Add("HETOTALAMOUNT", seCaptions.sTotalAmount);
            Properties.Captions.Add("HETOTALNETAMOUNT", seCaptions.sTotalNETAmount);
            Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            Properties.Captions.Add("HEISPRINTED", seCaptions.sPrinted);
            Properties.Captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECURRENCYCODE", seCaptions.sCurrCode);
            Properties.Captions.Add("HECURRENCYDESCR", seCaptions.sCurrDescr);
            Properties.Captions.Add("EXPENSES", seCaptions.sExpences);
            Properties.Captions.Add("ISCANCELLED", seCaptions.sCanceled);
            Properties.Captions.Add("HEDOCJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEPAYMENTTERMID", seCaptions.sPaymentMethod);
            Properties.Captions.Add("HEPAYMENTNAME", seCaptions.sPaymentName);
            Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            // HEKEPYOAMOUNT is kepyoqtyupd multiplied by 1, and HEBKEPYOVAL is lkepyoamount times
            // kepyovalupd. SQL multiplication gives null when either factor is null. With
            // lkepyoamount 120.50, kepyovalupd 0 gives 0 and kepyovalupd 1 gives 120.50.
            Properties.Captions.Add("HEKEPYOAMOUNT", seCaptions.sKepyoAmount);
            Properties.Captions.Add("HEBKEPYOVAL", seCaptions.sKepyoValue);
            Properties.Captions.Add("HECOMMERCIALENTRIESHECBWHID2", seCaptions.sCompWarehouseID2);
            Properties.Captions.Add("HEORDEREDCSTMID", seCaptions.sOrderdCstmrID);
            Properties.Captions.Add("HEORDEREDCSBRID", seCaptions.sOrderedCstmrBrnchID);
            Properties.Captions.Add("HESHIPTOCSTMID", seCaptions.sShipToCstmID);
            Properties.Captions.Add("HESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            Properties.Captions.Add("HEDOCVATSTATUS", seCaptions.sDocVatStatus);
            Properties.Captions.Add("HEDOCEXECUTIONDATE", seCaptions.sExecutionDate);
            Properties.Captions.Add("LEDIFACTRATE", seCaptions.sRate);
            Properties.Captions.Add("HEDOCJUSTIFICATION2", seCaptions.sDocJustification2);
            Properties.Captions.Add("SHIPADDRESS", seCaptions.sShipmentAddress);
            Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            Properties.Captions.Add("HEITINID", seCaptions.sVatID);
            Properties.Captions.Add("HECARRIERID", seCaptions.sCarrierID);
            Properties.Captions.Add("HEDOCDISCPERC", seCaptions.sDocDiscPerc);
            Properties.Captions.Add("HEDOCVALDISC", seCaptions.sDocDiscVal);
            Properties.Captions.Add("HEDOCTOTVALDISC", seCaptions.sTotalDiscount);
            // STATUS here is the storetrade status; the fintrade status has the alias hestatus and
            // gets no caption in this method.
            Properties.Captions.Add("STATUS", seCaptions.sStatus);
            Properties.Captions.Add("NETAMOUNT", seCaptions.sNetValue);
            Properties.Captions.Add("BINCODE", seCaptions.sBINCode);
            Properties.Captions.Add("BINSECCODE", seCaptions.sBINSecCode);
            // Three lot codes reach the result: HELOTCODE from storetrade, HELOTCODE1 from the
            // partition table matched by the line's parid and item, and HELOTCODE2 from the line
            // itself. All three show sLotCode.
            Properties.Captions.Add("HELOTCODE", seCaptions.sLotCode);
            Properties.Captions.Add("DELIVERYTIME", seCaptions.sDeliveryTime);
            Properties.Captions.Add("EXPVALUE1", seCaptions.sExpValue1);
            Properties.Captions.Add("EXPVALUE2", seCaptions.sExpValue2);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            // Item code and description come from a left join on material by item id and company.
            // Expense rows, whose iteid is null, and lines with an unmatched item both give null
            // here.
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            Properties.Captions.Add("HELINEVATCATEGORYID", seCaptions.sLineVatClass);
            Properties.Captions.Add("VOLUME", seCaptions.sVolume);
            Properties.Captions.Add("INTRASTATID", seCaptions.sIntrastatId);
            Properties.Captions.Add("DEPOSITVALUE", seCaptions.sDepositValue);
            Properties.Captions.Add("TAXFREEID", seCaptions.sTaxFreeID);
            Properties.Captions.Add("LOTEXPIREDATE", seCaptions.sExpirationdate);
            // HELINEID is null on expense rows, so it cannot serve as a unique row key. HEREASON
            // holds one of two fixed text labels that tells which half of the union produced the
            // row.
            Properties.Captions.Add("HELINEID", seCaptions.sDocLineID);
            Properties.Captions.Add("HEREASON", seCaptions.sReason);
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HELINEWHAREHOUSEID", seCaptions.sWharehouseId);
            Properties.Captions.Add("HELINESECWHAREHOUSEID", seCaptions.sWharehouseSecId);
            // Line execution date reuses the sExecutionDate caption of HEDOCEXECUTIONDATE, so the
            // header and line dates show the same caption.
            Properties.Captions.Add("HELINEEXECUTIONDATE", seCaptions.sExecutionDate);
            Properties.Captions.Add("WEIGHT", seCaptions.sWeight);
            Properties.Captions.Add("MUID", seCaptions.sMeasurementUnitID);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("JUSTIFICATION", seCaptions.sLineJustification);
            Properties.Captions.Add("HELOTNUMBERID", seCaptions.sLot);
            Properties.Captions.Add("HELOTCODE1", seCaptions.sLotCode);
            Properties.Captions.Add("BINCODE1", seCaptions.sBINCode);
            Properties.Captions.Add("BINSECCODE1", seCaptions.sBINSecCode);
            Properties.Captions.Add("LINEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("LINEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("LINEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("LINEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("SALESCOST1", seCaptions.sCostVal);
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            Properties.Captions.Add("HELOTCODE2", seCaptions.sLotCode);
            Properties.Captions.Add("DELIVERYTIME1", seCaptions.sDeliveryTime);
            // HELINESALESMANID is the raw line smnid; only the header salesman is joined to the
            // salesman table for code and name.
            Properties.Captions.Add("HELINESALESMANID", seCaptions.sSalesmanid);
            Properties.Captions.Add("HESEGMENT01ID", seCaptions.sLineSegment1);
            Properties.Captions.Add("HESEGMENT02ID", seCaptions.sLineSegment2);
            Properties.Captions.Add("SUPPLIERITECODE", seCaptions.sSupplierCode);
            Properties.Captions.Add("HELINESECJUSTIFICATON", seCaptions.sLineSecJustification);
            // These three columns come from expensesanalysis inner-joined to spsurcharges by surid
            // and company. A charge whose surid has no match in spsurcharges is dropped from the
            // union, not shown with a null name.
            Properties.Captions.Add("HEHADDITIONALCHARGENAME", seCaptions.sAdditionalChargeCode);
            Properties.Captions.Add("HEADCHVALUE", seCaptions.sAdditionChargesVal);
            Properties.Captions.Add("HEADCHVATVALUE", seCaptions.sAdditionChargesVatVal);
        }
    }
}
