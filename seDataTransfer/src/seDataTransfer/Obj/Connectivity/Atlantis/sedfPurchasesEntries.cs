/*
 * Supplies the SQL that extracts purchase documents for the Atlantis system type, and labels the
 * columns it returns. GetStatement yields one row per item line or additional charge of each
 * qualifying document, and repeats the document's header, store-trade and supplier values on every
 * row. It expects @CompanyId, @dateFrom and @dateTo to be bound when it runs. SetColumnCaptions
 * maps upper-cased aliases of that result to display captions, after the base class has added its
 * own. The two methods are linked by those aliases, so renaming a column in the statement needs
 * the matching caption key changed too.
 */
using System.Linq;
using Poseidon.Libs.Base;
using Hercules.Libs.Base;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    #region Class: sedfPurchasesEntries
    /// <summary>
    /// The attribute tags the class as a migration item with a source name, a system type and an
    /// item name, passed as they stand.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfPurchasesEntries")]
    public class sedfPurchasesEntries : Entities.sedfPurchasesEntriesBase
    {
        #region Methods: Protected

        protected override string GetStatement()
        {
            // The inner union always yields one row per item line (ChargeLine 0) and one row per
            // additional charge (ChargeLine 1), so a document with three item lines and two
            // charges produces five rows that repeat every header column. Both branches must keep
            // the same column count and order, because union all matches columns by position, not
            // by name; add any new line column to both selects, as null in the charge branch.
            return @"select 
                 ftr.id DocumentID
                ,ftr.supid SplrID
                ,sup.code Suppliercode
                ,sup.[name] Suppliername
                ,sup.afm  hetin
                ,ftr.addid SupplierBraID
                ,coalesce(suppaddress.descr,'Έδρα') SplrBranchname
                ,ftr.dsrid DocumentSeriesID
                ,ds.code DocumentSeriesCode
                ,ftr.ftrdate TransactionDate
                ,ftr.tradecode DocCode
                ,ftr.dsrnumber DocNum
                ,ftr.[status] hestatus
                ,ftr.colidsalesman hesalesmanid
                ,salesman.code hesalesmancode
                ,salesman.[name] hesalesmanname
                ,ftr.AMOUNT heTotalNetAmount
                ,ftr.totamount heTotalAmount
                ,ftr.traderrate heExRateEntity 
                ,ftr.braid hecmbrid
                ,ftr.curid hetranscurrid
                ,ftr.justification hedocJustification
                ,ftr.diffexchval
                ,ftr.ptrid hepaymenttermid
                ,ftr.localrate heexratebook
                ,fldid  heLncsID
                ,fldtype heLncsType
                ,(1*ftr.kepyoqtyupd) hekepyoamount
                ,(ftr.lkepyoamount*ftr.kepyovalupd) hebkepyoval
                ,ftr.busid SegmentID
                ,sto.stoid hecommercialentrieshecbwhid
                ,sto.secstoid hecommercialentrieshecbwhid2
                ,sto.ordbyperid OrderPerID
                ,sto.ordbyaddid heorderedcsbrid
                ,sto.shptoperid heshiptocstmid
                ,sto.shptoaddid heshiptocsbrid
                ,sto.vatstatus hedocvatstatus
                ,sto.deliverydate hedocexecutiondate
                ,sto.ledifactrate
                ,sto.secjustification hedocJustification2
                ,sto.shcid  TransPurposeID
                ,sto.shipaddress 
                ,sto.shvid SendModeID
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
                ,sto.trsid TransportMeansID
                ,sto.updatedest
                ,sto.salescost
                ,sto.phgid
                ,sto.spcid
                ,sto.bincode
                ,sto.binseccode
                ,sto.brasecid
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
                ,sto.retailcardid
                ,sto.SHCID
                ,helineid
                ,stl.ChargeLine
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
                ,coalesce(lot.code,stl.lotcode) helotcode
                ,stl.bincode bincode1
                ,stl.binseccode binseccode1
                ,stl.extstr1 lineuserdeftext01
                ,stl.numusr1 lineuserdefnum01
                ,stl.numusr2 lineuserdefnum02
                ,stl.numusr3 lineuserdefnum03
                ,stl.salescost salescost2
                ,stl.compmode
                ,stl.linetype helinetype
                ,stl.phgid phgid1 
                ,stl.phsid
                ,stl.spcid hecmpsid
                ,stl.extqty
                ,stl.efkvalue heTExciceTaxVal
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
                 0 ChargeLine
                ,itline.ftrid
                ,itline.id  helineid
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
                 1 ChargeLine
                ,expe.ftrid
                ,null helineid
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
                inner join supplier sup on ftr.supid = sup.id and ftr.comid=sup.comid
                left join salesman on ftr.colidsalesman = salesman.id
                left join docseries ds on ftr.dsrid = ds.codeid and ftr.comid=ds.comid and ds.domaintype=4
                left join finsupdoctype supdoctype on supdoctype.codeid =ds.doctypeid and supdoctype.comid = ds.comid 
                left join suppaddress on ftr.addid = suppaddress.id
                left join [partition] lot on stl.parid=lot.id and stl.iteid = lot.iteid
                left join material mat on stl.iteid = mat.id and stl.comid=mat.comid
                where 
                 ftr.comid=@CompanyId and 
                ( ftr.ftrdate >= @dateFrom and ftr.ftrdate <= @dateTo ) and
                 ftr.[source] = 6 and
                (ftr.approved = 1 and ftr.iscancelled = 0  and ftr.ftridcancelling is null) and
                (supdoctype.tnacode is null or supdoctype.tnacode not in (103,106,108,109,110,116,117,118,119,121,122)) and
                not exists(
                select 
                  fintransform .destid
                from fintransform  
                inner join fintrade dtrf on dtrf.id=fintransform.destid
                left join docseries dos on dtrf.dsrid = dos.codeid and dtrf.comid=dos.comid and dos.domaintype=4  
                left join finsupdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                where fintransform.sourceid = ftr.id and fdt.tnacode in (103,106,108,109,110,116,117,118,119,121,122))";
        }

        /// <summary>
        /// Column names come back from the query in the case they are written with, while captions
        /// here are keyed in upper case, so each key must be the upper-case form of a query alias.
        /// Keys are added after the base captions, so none may repeat a key the base class already
        /// adds.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // The base captions go in first, so the keys added below are appended after them.
            base.SetColumnCaptions();
            // HEEXPEID carries expe.surid, the surcharge key of a charge row, and
            // HEHADDITIONALCHARGENAME carries that surcharge's descr.
            Properties.Captions.Add("HEEXPEID", seCaptions.sSurchargeName01);
            // HEEXPELINENUM numbers charge rows and HELINENUM numbers item rows, so the two share
            // one caption and each is null on the other kind of row.
            Properties.Captions.Add("HEEXPELINENUM", seCaptions.sLineNum);
            // HESCANCODE is the alias of the line's selectbarcode.
            Properties.Captions.Add("HESCANCODE", seCaptions.sBarcode);
            // LINECOSTCENTER is the alias of the line's ccoid.
            Properties.Captions.Add("LINECOSTCENTER", seCaptions.sCostCenter);
            Properties.Captions.Add("ORIGINCNTID", seCaptions.sCountryID);
            // PHSGROUPID shares the group caption with PHGID and PHGID1, so the three columns show
            // the same label.
            Properties.Captions.Add("PHSGROUPID", seCaptions.sGroupID);
            Properties.Captions.Add("GIFTQTY", seCaptions.sGiftQty);
            // LINEOPTIONALPACKID is the alias of the line's oppid.
            Properties.Captions.Add("LINEOPTIONALPACKID", seCaptions.sPackage1);
            // HESERIALNUMBERCODE comes from sernum, matched on item, document and line id. It is
            // null when no serial row exists, and an item line with two matching serial rows
            // appears twice in the result.
            Properties.Captions.Add("HESERIALNUMBERCODE", seCaptions.sSerialNum);
            Properties.Captions.Add("EXTQTY", seCaptions.sExtraQty);
            // The key keeps the alias's spelling HETEXCICETAXVAL, taken from the line's efkvalue,
            // because captions are matched on the alias text.
            Properties.Captions.Add("HETEXCICETAXVAL", seCaptions.sExciseTax);
            Properties.Captions.Add("COMPMODE", seCaptions.sCompItem);
            Properties.Captions.Add("LINENETVATVALUE", seCaptions.sLineNetVatVal);
            Properties.Captions.Add("LINENETVALUE", seCaptions.sLineNetVal);
            Properties.Captions.Add("LINEVALUE", seCaptions.sLineVal);
            Properties.Captions.Add("MUMODE", seCaptions.sMeasurementUnitMode);
            // DIM1 to DIM3 are the line's dimensions and are null on charge rows.
            Properties.Captions.Add("DIM1", seCaptions.sDimension1);
            Properties.Captions.Add("DIM2", seCaptions.sDimension2);
            Properties.Captions.Add("DIM3", seCaptions.sDimension3);
            // IQCID is selected from the line without an alias.
            Properties.Captions.Add("IQCID", seCaptions.sSuppliesIndicator);
            // PRDFTRID is a store-trade header column, so it is the same on every row of a
            // document.
            Properties.Captions.Add("PRDFTRID", seCaptions.sProductionOrder);
            Properties.Captions.Add("RETAILCARDID", seCaptions.sRetailCard);
            // PCCOEF and PCCOEF1 to PCCOEF5 are header cost factors from storetrade.
            Properties.Captions.Add("PCCOEF", seCaptions.sCostFactor);
            Properties.Captions.Add("PCCOEF1", seCaptions.sCostFactor1);
            Properties.Captions.Add("PCCOEF2", seCaptions.sCostFactor2);
            // PCCOEF21 is the alias of the line-level cost factor; it deliberately shares the
            // caption of the header's PCCOEF2.
            Properties.Captions.Add("PCCOEF21", seCaptions.sCostFactor2);
            Properties.Captions.Add("PCCOEF3", seCaptions.sCostFactor3);
            Properties.Captions.Add("PCCOEF4", seCaptions.sCostFactor4);
            Properties.Captions.Add("PCCOEF5", seCaptions.sCostFactor5);
            // BRASECID comes from the storetrade header.
            Properties.Captions.Add("BRASECID", seCaptions.sBranchID);
            // SPCID is the header's spcid; the line's spcid arrives as HECMPSID.
            Properties.Captions.Add("SPCID", seCaptions.sSpecification);
            // HECMPSID and SPCID both label a spcid value, one from the line and one from the
            // header, so they share a caption.
            Properties.Captions.Add("HECMPSID", seCaptions.sSpecification);
            // PHGID is the header's phgid taken from storetrade.
            Properties.Captions.Add("PHGID", seCaptions.sGroupID);
            // PHGID comes from the header and PHGID1 from the line; the alias keeps the two
            // columns apart in one row.
            Properties.Captions.Add("PHGID1", seCaptions.sGroupID);
            // SALESCOST is the header's sales cost; the line's sales cost arrives as SALESCOST2
            // with a different caption.
            Properties.Captions.Add("SALESCOST", seCaptions.sCalcSalesCost);
            // UPDATEDEST is the unaliased storetrade column updatedest.
            Properties.Captions.Add("UPDATEDEST", seCaptions.sFlag00);
            Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
            Properties.Captions.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            Properties.Captions.Add("FTRIDCANCELLING", seCaptions.sIsCanceling);
            // DIFFEXCHVAL is taken from the fintrade header unaliased.
            Properties.Captions.Add("DIFFEXCHVAL", seCaptions.sExchangeDif);
            Properties.Captions.Add("HETPURID", seCaptions.sTransportPurpose);
            // DOCUMENTID is fintrade.id and repeats on every item and charge row of the document,
            // so it groups the rows back into one document.
            Properties.Captions.Add("DOCUMENTID", seCaptions.sDocID);
            Properties.Captions.Add("SPLRID", seCaptions.sSupplierid);
            Properties.Captions.Add("SUPPLIERCODE", seCaptions.sSupplierCode);
            Properties.Captions.Add("SUPPLIERNAME", seCaptions.sSuppliername);
            // HETIN is the supplier's afm column.
            Properties.Captions.Add("HETIN", seCaptions.sSupplierTin);
            // SUPPLIERBRAID holds fintrade.addid, the supplier address the document points to.
            Properties.Captions.Add("SUPPLIERBRAID", seCaptions.sSupplierBranchID);
            // SPLRBRANCHNAME falls back to a fixed literal when addid finds no suppaddress row, so
            // it is never null.
            Properties.Captions.Add("SPLRBRANCHNAME", seCaptions.sSplrBranch);
            Properties.Captions.Add("DOCUMENTSERIESID", seCaptions.sDocSeriesID);
            Properties.Captions.Add("DOCUMENTSERIESCODE", seCaptions.sDocSeriesCode);
            // TRANSACTIONDATE is ftrdate, the column the date range filters on.
            Properties.Captions.Add("TRANSACTIONDATE", seCaptions.sTransDate);
            Properties.Captions.Add("DOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("DOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HESALESMANCODE", seCaptions.sSalesmanCode);
            Properties.Captions.Add("HESALESMANNAME", seCaptions.sSalesmanName);
            // HETOTALAMOUNT and HETOTALNETAMOUNT are header totals repeated on each row: a
            // document totalling 100 with three item lines and two charges gives 500 if summed
            // over its rows.
            Properties.Captions.Add("HETOTALAMOUNT", seCaptions.sTotalAmount);
            Properties.Captions.Add("HETOTALNETAMOUNT", seCaptions.sTotalNETAmount);
            // HEEXRATEENTITY is fintrade.traderrate; HEEXRATEBOOK below is fintrade.localrate.
            Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HEDOCJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            Properties.Captions.Add("HEPAYMENTTERMID", seCaptions.sPaymentMethod);
            // HEKEPYOAMOUNT is 1 times kepyoqtyupd, and HEBKEPYOVAL is lkepyoamount times
            // kepyovalupd; with lkepyoamount 50 a flag of 1 gives 50, 0 gives 0, and a null in
            // either factor gives null.
            Properties.Captions.Add("HEKEPYOAMOUNT", seCaptions.sKepyoAmount);
            Properties.Captions.Add("HEBKEPYOVAL", seCaptions.sKepyoValue);
            // SEGMENTID is fintrade.busid.
            Properties.Captions.Add("SEGMENTID", seCaptions.sSegment1);
            Properties.Captions.Add("HESHIPTOCSTMID", seCaptions.sShipToCstmID);
            Properties.Captions.Add("HESHIPTOCSBRID", seCaptions.sShipToCsbrID);
            // HEDOCVATSTATUS is the storetrade vatstatus.
            Properties.Captions.Add("HEDOCVATSTATUS", seCaptions.sDocVatStatus);
            // HEDOCEXECUTIONDATE is the header deliverydate and HELINEEXECUTIONDATE the line
            // deliverydate, so both share one caption.
            Properties.Captions.Add("HEDOCEXECUTIONDATE", seCaptions.sExecutionDate);
            // LEDIFACTRATE is an unaliased storetrade column.
            Properties.Captions.Add("LEDIFACTRATE", seCaptions.sRate);
            Properties.Captions.Add("HEDOCJUSTIFICATION2", seCaptions.sDocJustification2);
            // TRANSPURPOSEID is the alias of storetrade shcid.
            Properties.Captions.Add("TRANSPURPOSEID", seCaptions.sTransportPurpose);
            Properties.Captions.Add("SHIPADDRESS", seCaptions.sShipmentAddress);
            Properties.Captions.Add("SENDMODEID", seCaptions.sShippingMethod);
            Properties.Captions.Add("HEITINID", seCaptions.sVatID);
            Properties.Captions.Add("HECARRIERID", seCaptions.sCarrierID);
            Properties.Captions.Add("HEDOCDISCPERC", seCaptions.sDocDiscPerc);
            // The query returns two status columns: the fintrade one as HESTATUS and the
            // storetrade one unaliased, so this STATUS key labels the storetrade value.
            Properties.Captions.Add("STATUS", seCaptions.sStatus);
            Properties.Captions.Add("HEDOCVALDISC", seCaptions.sDocDiscVal);
            Properties.Captions.Add("HEDOCTOTVALDISC", seCaptions.sTotalDiscount);
            // NETAMOUNT is the storetrade netamount, distinct from HETOTALNETAMOUNT taken from
            // fintrade.AMOUNT.
            Properties.Captions.Add("NETAMOUNT", seCaptions.sNetValue);
            // TRANSPORTMEANSID is the alias of storetrade trsid.
            Properties.Captions.Add("TRANSPORTMEANSID", seCaptions.sTransportMean);
            // BINCODE and BINSECCODE are the header bin codes from storetrade.
            Properties.Captions.Add("BINCODE", seCaptions.sBINCode);
            Properties.Captions.Add("BINSECCODE", seCaptions.sBINSecCode);
            // BINCODE1 and BINSECCODE1 are the line-level bin codes, renamed so they do not clash
            // with the header's BINCODE and BINSECCODE.
            Properties.Captions.Add("BINSECCODE1", seCaptions.sBINSecCode);
            Properties.Captions.Add("DELIVERYTIME", seCaptions.sDeliveryTime);
            Properties.Captions.Add("EXPVALUE1", seCaptions.sExpValue1);
            Properties.Captions.Add("EXPVALUE2", seCaptions.sExpValue2);
            Properties.Captions.Add("INTRASTATID", seCaptions.sIntrastatId);
            Properties.Captions.Add("DEPOSITVALUE", seCaptions.sDepositValue);
            Properties.Captions.Add("TAXFREEID", seCaptions.sTaxFreeID);
            // HELINENUM is the item line number and is null on charge rows.
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HELINEWHAREHOUSEID", seCaptions.sWharehouseId);
            Properties.Captions.Add("HELINESECWHAREHOUSEID", seCaptions.sWharehouseSecId);
            Properties.Captions.Add("HELINEEXECUTIONDATE", seCaptions.sExecutionDate);
            // HEITEMID, HEITEMCODE and HEITEMDESCRIPTION are null on charge rows, since their
            // iteid is null and the material join finds nothing.
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            Properties.Captions.Add("HELINEVATCATEGORYID", seCaptions.sLineVatClass);
            Properties.Captions.Add("VOLUME", seCaptions.sVolume);
            Properties.Captions.Add("MUID", seCaptions.sMeasurementUnitID);
            // HEAQTY and HEBQTY are the line's primary and secondary quantities.
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("WEIGHT", seCaptions.sWeight);
            Properties.Captions.Add("HELINETDISCLINEPERC", seCaptions.sLineDiscPerc1);
            Properties.Captions.Add("HELINETDISCLINEPERC2", seCaptions.sLineDiscPerc2);
            Properties.Captions.Add("HELINETDISCLINEVAL", seCaptions.sLineDiscVal);
            Properties.Captions.Add("HELINETDISCLINEVAL2", seCaptions.sLineDiscVal2);
            // HELINENETVAL is the line's netlinevalue and shares the caption of the header
            // NETAMOUNT.
            Properties.Captions.Add("HELINENETVAL", seCaptions.sNetValue);
            Properties.Captions.Add("HELINENETVATVALUE", seCaptions.sLineNetVatVal);
            // JUSTIFICATION is the line's justification; the header one arrives as
            // HEDOCJUSTIFICATION.
            Properties.Captions.Add("JUSTIFICATION", seCaptions.sLineJustification);
            // HELOTNUMBERID is the line's parid, which the lot join matches together with the item
            // id.
            Properties.Captions.Add("HELOTNUMBERID", seCaptions.sLot);
            Properties.Captions.Add("HELOTCODE1", seCaptions.sLotCode);
            // HELOTCODE takes the partition code when the lot join finds one and otherwise the
            // line's own lotcode, so a line with no matching partition and lotcode A1 shows A1.
            Properties.Captions.Add("HELOTCODE", seCaptions.sLotCode);
            Properties.Captions.Add("BINCODE1", seCaptions.sBINCode);
            Properties.Captions.Add("LINEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("LINEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("LINEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("LINEUSERDEFNUM03", seCaptions.sUserdefnum03);
            // SALESCOST2 is the line's sales cost, renamed so it does not clash with the header
            // SALESCOST.
            Properties.Captions.Add("SALESCOST2", seCaptions.sCostVal);
            // HELINETYPE is the alias of the line's linetype.
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            // DELIVERYTIME1 is the line's delivery time; DELIVERYTIME is the header's.
            Properties.Captions.Add("DELIVERYTIME1", seCaptions.sDeliveryTime);
            // HELINESALESMANID is the line's smnid, separate from the header salesman joined
            // through colidsalesman.
            Properties.Captions.Add("HELINESALESMANID", seCaptions.sSalesmanid);
            // SUPPLIERITECODE is the line's supplier item code and shares the caption of
            // SUPPLIERCODE, the supplier's own code.
            Properties.Captions.Add("SUPPLIERITECODE", seCaptions.sSupplierCode);
            // The key keeps the alias spelling HELINESECJUSTIFICATON, which has to match the query
            // text.
            Properties.Captions.Add("HELINESECJUSTIFICATON", seCaptions.sLineSecJustification);

            // These three captions label the charge-only columns, which are null on item rows
            // (ChargeLine 0). HEEXPEID and HEEXPELINENUM are likewise filled only on charge rows.
            Properties.Captions.Add("HEHADDITIONALCHARGENAME", seCaptions.sAdditionalChargeCode);
            // HEADCHVALUE and HEADCHVATVALUE come from survalue and survatvalue of
            // expensesanalysis.
            Properties.Captions.Add("HEADCHVALUE", seCaptions.sAdditionChargesVal);
            Properties.Captions.Add("HEADCHVATVALUE", seCaptions.sAdditionChargesVatVal);
            // HEORDEREDCSBRID is the alias of storetrade ordbyaddid.
            Properties.Captions.Add("HEORDEREDCSBRID", seCaptions.sOrderedCstmrBrnchID);
            // HELINEID is null on charge rows, so it cannot on its own tell rows apart across the
            // whole result; use it together with ChargeLine and HEEXPELINENUM.
            Properties.Captions.Add("HELINEID", seCaptions.sDocLineID);
        }
        #endregion
    }
    #endregion
}
