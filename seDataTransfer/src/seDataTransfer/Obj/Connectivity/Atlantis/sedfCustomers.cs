/*
 * Supplies Atlantis customer data for the "Hercules" migration item registered by the attribute
 * below. GetStatement returns one SQL select that reads every customer of the company passed as
 * @CompanyId. The select left-joins lookup tables, so a customer stays in the result even when a
 * code has no match, and it computes several status and label columns inside the query.
 * SetColumnCaptions runs the base's caption setup and then adds captions keyed by the upper-cased
 * column aliases that the query produces. Behaviour not overridden here, such as Init, comes from
 * sedfCustomersBase.
 */
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Registers this class under the Atlantis system type for the "Hercules" item with the name
    /// "sedfCustomers", in the same form as sedfCustomerBankAccount.
    /// </summary>
    [seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem(
        "Hercules",
        seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Atlantis,
        "sedfCustomers"
        )]
    public class sedfCustomers :
        seDataTransfer.Obj.Connectivity.Entities.sedfCustomersBase
    {
        /// <summary>
        /// The column aliases defined in this text are the names that the caption keys below must
        /// match once upper-cased, so renaming an alias here means changing the matching key too.
        /// </summary>
        protected override string GetStatement()
        {
            // The branch columns are constants, so every customer comes out with the same branch
            // code '000001' and the same fixed branch name; nothing in the customer row changes
            // them.
            return @"select 
                 cstm.id  hecustomerid
                ,cstm.code hecode
                ,cstm.[name] hename
                ,'000001' hebranchcode
                ,'Έδρα' hebranchname
                ,cstm.accmask hecustomerbranchaccprefix01
                ,cstm.afm hetin
                ,cstm.city1 TrBrCityName
                ,cstm.cntid hecountryid
                ,cstm.colidcollector hecollagntid
                ,cstm.colidsalesman hesalesmanid
                ,cstm.comedicode EDICode
                ,cstm.crdlimit hecreditlimit
                ,cstm.curid hecurrencyid
                ,cstm.defaultdiscount hediscount
                ,cstm.district1 hedistrict
                ,cstm.doyid hedoyid
                ,cstm.edicode heedicode
                ,cstm.email heemail
                ,case cstm.fpastatus when 1 then 
                  case when ( upper(cntr.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntrdomain 
                ,statfp.descr fpastatusdomain 
                ,cstm.fax1 TrBrPhone5
                ,cstm.geoid heprefectureid
                ,cstm.grpid  heomilos
                ,cstm.identitynum IdentityCardNumber
                ,cstm.webpage  TrBrWebSite
                ,cstm.occupation TrdrProfessionName
                ,cstm.ocpid heindustryid
                ,cstm.opencrdlimit heopballimit
                ,cstm.paymentdays
                ,cstm.paymenthourfrom
                ,cstm.paymenthourto
                ,cstm.paymentstatus
                ,cstm.perid herelsupplierid
                ,cstm.phone11 hephone1
                ,cstm.phone12 hephone2
                ,prc.codeid CstmCategories01Code 
                ,prc.DESCR CstmCategories01Name
                ,cstm.ptrid hepaymentmethodid
                ,cstm.remarks CstmComments
                ,cstm.rlbid hecctrid
                ,cstm.shvid heshpmid
                ,cstm.street1 TrBrStrtName
                ,cstm.telex1
                ,cstm.zipcode1 TrBrPostalCode
                ,cstm.speid headcgid
                ,cstm.omode heopenitemtype
                ,cstm.braid heCmpBranchid
                ,cstm.busid heSegm01ID
                ,cstm.orderlimit 
                ,cstm.expvalue1
                ,cstm.expvalue2
                ,cstm.cprid
                ,cstm.satlineorder  
                ,cstm.sattotalorder
                ,cstm.npgid
                ,cstm.legalf
                ,cstm.fldstring1 heUserDefText01
                ,cstm.fldstring2 heUserDefText02
                ,cstm.fldstring3 heUserDefText03
                ,cstm.fldstring4 heUserDefText04
                ,cstm.fldstring5 heUserDefText05
                ,cstm.fldstring6 CsBrUserDefText01
                ,cstm.fldfloat1 heUserDefNum01
                ,cstm.fldfloat2 heUserDefNum02
                ,cstm.fldfloat3 heUserDefNum03
                ,cstm.fldfloat4 heUserDefNum04
                ,cstm.fldfloat5 heUserDefNum05
                ,cstm.fldfloat6 CsBrUserDefNum01
                ,cstm.flddate1 CstmUserDefDate01
                ,cstm.flddate2 CstmUserDefDate02
                ,cstm.flddate3 CstmUserDefDate03
                ,tbl1.codeid CstmUserDefArray01Code
                ,tbl1.descr CstmUserDefArray01Name
                ,tbl2.codeid CstmUserDefArray02Code
                ,tbl2.descr CstmUserDefArray02Name
                ,tbl3.codeid CstmUserDefArray03Code
                ,tbl3.descr CstmUserDefArray03Name
                ,cstm.abcmask 
                ,cstm.abcddid
                ,cstm.logexpr
                ,cstm.logexprlimit
                ,cstm.maxdiscount
                ,cstm.entrydate
                ,cstm.ageid 
                ,cstm.catrealty
                ,cstm.frmtype
                ,cstm.relcomid
                ,cstm.poststatus
                ,cstm.workforce
                ,cstm.transdoclimit
                ,cstm.dipethe TrBrOilRegNumber
                ,cstm.dehcode TrBrDEHePaymentNumber
                ,cstm.lastupddate
                ,cstm.valuelimit
                ,cstm.disclimit
                ,cstm.meanpaytimestartdate
                ,cstm.isindividual
                ,cstm.meanpaytimestartbalance
                ,cstm.dlvtypeid
                ,case cstm.afmstate when 0 then cstm.isactive else 0  end heactive
                ,case cstm.afmstate 
                 when 0 then cstm.warning 
                 when 1 then 'Ανύπαρκτος Πελάτης ' + coalesce(cstm.warning,'')
                 when 2 then 'Προσοχή.Ανενεργός Πελάτης ' + coalesce(cstm.warning,'')
                 when 3 then 'Διακοπή Εργασιών ' + coalesce(cstm.warning,'')
                 when 4 then 'Λανθασμένος Πελάτης-ΑΦΜ ' + coalesce(cstm.warning,'')
                end hewarnmsg
                ,cstm.taxfreeid 
                ,cstm.ecomavailable
                ,cstm.fathername hefathername
                ,cstm.closingdate traderheenddate
                ,cstm.billtocusid hebilltocusid
                ,cstm.carid
                ,cstm.carrier hecarrier
                ,cstm.acccrdlimit heballimit
                ,cstm.rotid  heitinid
                ,ltrim(rtrim(str([route].CODEID))) heitincode
                ,[route].descr heitinname
                ,cstm.specialvatstatus
                ,occupation.descr heidustriesname
                ,case coalesce(occupation.KEPYOSTATUS,-1)   
                 when -1 then 'Μή Υπόχρεος'
                 when 0 then 'Υπόχρεος'
                 when 1 then 'Υπόχρεος'
                 when 2 then 'Μή Υπόχρεος'
                 when 3 then 'Εξαιρείται'
                 when 4 then 'Υπόχρεος'
                end hekepyostatusdescr
                ,pgroup.code associationcode
                ,pgroup.descr associationdescr
                ,carrier.descr carriername
                ,newprgroup.descr pricingpolycydescr
                from customer cstm
                left join fldcustbl1 tbl1 on tbl1.codeid=cstm.fltid1 and tbl1.comid=cstm.comid and tbl1.domaintype=0
                left join fldcustbl2 tbl2 on tbl2.codeid=cstm.fltid2 and tbl2.comid=cstm.comid and tbl2.domaintype=0
                left join fldcustbl3 tbl3 on tbl3.codeid=cstm.fltid3 and tbl3.comid=cstm.comid and tbl3.domaintype=0
                left join country cntr on cntr.codeid = cstm.cntid
                left join pricecategory prc on cstm.prcid = prc.codeid and cstm.comid=prc.comid
                left join [route] on cstm.rotid = [route].CODEID and cstm.comid=[route].comid
                left join occupation on cstm.ocpid = occupation.codeid
                left join pgroup on pgroup.id = cstm.grpid 
                left join carrier on carrier.codeid = cstm.carid and carrier.comid = cstm.comid
                left join newprgroup on newprgroup.codeid = cstm.npgid and newprgroup.comid=cstm.comid
                left join 
                (
                select 0 hecode, 'Κανονικό' descr 
                union all
                select 1 hecode, 'Απαλλαγή' descr 
                union all
                select 2 hecode, 'Μειωμένο' descr
                union all
                select 3 hecode, 'Μειωμένο Β' descr 
                ) statfp on cstm.fpastatus = statfp.hecode
                  where cstm.comid=@CompanyId";
        }

        /// <summary>
        /// Adds to the base captions rather than replacing them, unlike the bank-account class,
        /// which assigns a new dictionary.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // The base must run first so that Properties.Captions already holds its entries before
            // the additions below. If Captions is a Dictionary, as the bank-account class assigns,
            // Add throws on a key already present, so no key here may repeat one added by the base
            // or earlier in this method.
            base.SetColumnCaptions();
            // Keys are the query's aliases in upper case; for example, alias hebranchcode becomes
            // HEBRANCHCODE.
            Properties.Captions.Add("HEBRANCHCODE", seCaptions.sBranchCode);
            Properties.Captions.Add("HEBRANCHNAME", seCaptions.sBranchName);
            Properties.Captions.Add("TRBRCITYNAME", seCaptions.sCity);
            Properties.Captions.Add("HECOLLAGNTID", seCaptions.sAgntID);
            Properties.Captions.Add("EDICODE", seCaptions.sComEDICode);
            Properties.Captions.Add("HEEDICODE", seCaptions.sEDICode);
            Properties.Captions.Add("HEDISTRICT", seCaptions.sDistrict);
            Properties.Captions.Add("CNTRDOMAIN", seCaptions.sCountry);
            Properties.Captions.Add("FPASTATUSDOMAIN", seCaptions.sVatstatus);
            Properties.Captions.Add("TRBRPHONE5", seCaptions.sPhone);
            Properties.Captions.Add("HEPREFECTUREID", seCaptions.sPerfectureID);
            Properties.Captions.Add("IDENTITYCARDNUMBER", seCaptions.sIdentityCardNum);
            Properties.Captions.Add("TRBRWEBSITE", seCaptions.sWebsite);
            Properties.Captions.Add("TRDRPROFESSIONNAME", seCaptions.sProfessionname);
            Properties.Captions.Add("HEINDUSTRYID", seCaptions.sIndustryId);
            Properties.Captions.Add("HEOPBALLIMIT", seCaptions.sBalanceLimit);
            Properties.Captions.Add("PAYMENTSTATUS", seCaptions.sPaymentSatus);
            Properties.Captions.Add("HERELSUPPLIERID", seCaptions.sSupplierid);
            Properties.Captions.Add("HECATEGORIES01ID", seCaptions.sCategories01Id);
            Properties.Captions.Add("CSTMCATEGORIES01CODE", seCaptions.sCategories01Code);
            Properties.Captions.Add("CSTMCATEGORIES01NAME", seCaptions.sCategories01name);
            Properties.Captions.Add("HEPAYMENTMETHODID", seCaptions.sPaymentMethod);
            Properties.Captions.Add("CSTMCOMMENTS", seCaptions.sComments);
            Properties.Captions.Add("TRBRSTRTNAME", seCaptions.sStreet);
            Properties.Captions.Add("TRBRPOSTALCODE", seCaptions.sPostalcode);
            Properties.Captions.Add("HEOPENITEMTYPE", seCaptions.sOpenItem);
            Properties.Captions.Add("HECMPBRANCHID", seCaptions.sCompanyBranch);
            Properties.Captions.Add("HESEGM01ID", seCaptions.sSegment1);
            Properties.Captions.Add("ORDERLIMIT", seCaptions.sOrderLimit);
            Properties.Captions.Add("EXPVALUE1", seCaptions.sExpValue1);
            Properties.Captions.Add("EXPVALUE2", seCaptions.sExpValue2);
            Properties.Captions.Add("CSBRUSERDEFTEXT01", seCaptions.sCstmBrUserDefText);
            Properties.Captions.Add("CSBRUSERDEFNUM01", seCaptions.sCstmBrUserDefNum);
            // The caption template is formatted with the field number, so its {0} placeholder
            // receives "1", "2" or "3", and the three user-defined date columns get distinct
            // captions from one resource string.
            Properties.Captions.Add("CSTMUSERDEFDATE01", string.Format(seCaptions.sCstmBrUserDefDate, 1.ToString()));
            Properties.Captions.Add("CSTMUSERDEFDATE02", string.Format(seCaptions.sCstmBrUserDefDate, 2.ToString()));
            Properties.Captions.Add("CSTMUSERDEFDATE03", string.Format(seCaptions.sCstmBrUserDefDate, 3.ToString()));
            // The array code captions and, below, the array name captions follow the same
            // numbering, with one template each for the code and the name of lookups 1 to 3.
            Properties.Captions.Add("CSTMUSERDEFARRAY01CODE", string.Format(seCaptions.sCstmBrUserDefArrayCode, 1.ToString()));
            Properties.Captions.Add("CSTMUSERDEFARRAY02CODE", string.Format(seCaptions.sCstmBrUserDefArrayCode, 2.ToString()));
            Properties.Captions.Add("CSTMUSERDEFARRAY03CODE", string.Format(seCaptions.sCstmBrUserDefArrayCode, 3.ToString()));
            Properties.Captions.Add("CSTMUSERDEFARRAY01NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, 1.ToString()));
            Properties.Captions.Add("CSTMUSERDEFARRAY02NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, 2.ToString()));
            Properties.Captions.Add("CSTMUSERDEFARRAY03NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, 3.ToString()));
            Properties.Captions.Add("MAXDISCOUNT", seCaptions.sMaxdiscount);
            Properties.Captions.Add("ENTRYDATE", seCaptions.sEntryDate);
            // Caption values may repeat across keys, since only keys must be unique: TRANSDOCLIMIT
            // reuses the order-limit caption, and HEBALLIMIT below reuses the balance-limit
            // caption of HEOPBALLIMIT.
            Properties.Captions.Add("TRANSDOCLIMIT", seCaptions.sOrderLimit);
            Properties.Captions.Add("TRBROILREGNUMBER", seCaptions.sOilRegNumber);
            Properties.Captions.Add("TRBRDEHEPAYMENTNUMBER", seCaptions.sPaymentsNum);
            Properties.Captions.Add("TAXFREEID", seCaptions.sTaxFreeID);
            Properties.Captions.Add("HEFATHERNAME", seCaptions.sFatherName);
            Properties.Captions.Add("HEBALLIMIT", seCaptions.sBalanceLimit);
            Properties.Captions.Add("SPECIALVATSTATUS", seCaptions.sSpecialVat1);
            Properties.Captions.Add("HEKEPYOSTATUSDESCR", seCaptions.sKepyoStatus);
            Properties.Captions.Add("TELEX1", seCaptions.sTelex);
            Properties.Captions.Add("HEOMILOS", seCaptions.sGroupdescr);
            Properties.Captions.Add("DISCLIMIT", seCaptions.sDiscountLimit);
            Properties.Captions.Add("CARID", seCaptions.sCarrierID);
            // HECARRIER (the customer's own carrier text) and CARRIERNAME (the carrier lookup's
            // description) share one caption.
            Properties.Captions.Add("HECARRIER", seCaptions.sCarrierName);
            Properties.Captions.Add("PAYMENTDAYS", seCaptions.sPaymentDay);
            Properties.Captions.Add("PAYMENTHOURFROM", seCaptions.sPaymentStartTime);
            Properties.Captions.Add("PAYMENTHOURTO", seCaptions.sPaymentEndTime);
            Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            Properties.Captions.Add("HEADCGID", seCaptions.sAdditionChargesGroup);
            Properties.Captions.Add("CPRID", seCaptions.sPriorityId);
            Properties.Captions.Add("SATLINEORDER", seCaptions.sSatLineOrder);
            Properties.Captions.Add("SATTOTALORDER", seCaptions.sSatTotalLineOrder);
            Properties.Captions.Add("LEGALF", seCaptions.sCorporateForm);
            Properties.Captions.Add("ABCMASK", seCaptions.sABCMask);
            Properties.Captions.Add("ABCDDID", seCaptions.sABCAnalysisId);
            Properties.Captions.Add("LOGEXPR", seCaptions.sCreditscenario);
            Properties.Captions.Add("LOGEXPRLIMIT", seCaptions.sCreditScenarioLimit);
            Properties.Captions.Add("AGEID", seCaptions.sAgeId);
            Properties.Captions.Add("VALUELIMIT", seCaptions.sTotalTransValue);
            Properties.Captions.Add("ISINDIVIDUAL", seCaptions.sIndividual);
            Properties.Captions.Add("CARRIERNAME", seCaptions.sCarrierName);
            // ASSOCIATIONCODE and ASSOCIATIONDESCR come from the pgroup join, and HEOMILOS, the
            // raw group id, shares the description caption.
            Properties.Captions.Add("ASSOCIATIONCODE", seCaptions.sGroupcode);
            Properties.Captions.Add("ASSOCIATIONDESCR", seCaptions.sGroupdescr);
        }
    }
}
