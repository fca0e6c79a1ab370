/*
 * Exports one company's supplier master records as single flat rows. Each row adds the supplier's
 * country domain, VAT status label, user-defined lookup values, and its industry, group and
 * carrier lookups. GetStatement builds the SQL and includes the tax-free column only where the
 * database has it. SetColumnCaptions adds a caption for each exported column to the map the base
 * call builds. Captions are keyed by the upper-cased column aliases, so renaming an alias in the
 * SQL means renaming its caption key too.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Client;
using Reeb.Libs.Base;
using Reeb.SqlOM.Core;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItemAttribute("Hercules", sedfSystemType.Atlantis, "sedfSuppliers")]
    public class sedfSuppliers : sedfSuppliersBase
    {
        /// <summary>
        /// Every join after supplier is a left join, so a supplier is exported even when its
        /// country, user-defined table entry, occupation, group or carrier is missing; those
        /// columns are then null. The fldcustbl joins match on the supplier's company and
        /// domaintype 1 as well as the code, so an entry with the same code under another company
        /// or domain type is not picked up. The carrier join is likewise limited to the supplier's
        /// company.
        /// </summary>
        protected override string GetStatement()
        {
            // cntrdomain consults the country only when fpastatus is 1. There, code 'GR' in any
            // letter case gives 'Ελλάδα'; any other or unmatched country falls to atype, where 0
            // gives 'Ενδοκοινοτικό' and anything else 'Τρίτων Χωρών'. Every other fpastatus, null
            // included, gives 'Ελλάδα'; for example fpastatus 1, country 'IT', atype 2 gives
            // 'Τρίτων Χωρών'. statfp is an inline table for codes 0 to 3, so a null or
            // out-of-range fpastatus leaves fpastatusdomain null while the left join keeps the
            // supplier.
            return @"select 
                 splr.id splrid
                ,splr.code  splrcode
                ,splr.afm trdrcontacttin
                ,[splr].[name] splrname
                ,splr.accmask SpBrAccPrefix01
                ,splr.city1  logcity
                ,splr.district1 TrBrCityName
                ,splr.street1  TrBrStrtName
                ,splr.curid
                ,splr.cntid
                ,splr.doyid
                ,splr.email TrBrEmail
                ,splr.fldstring1  splruserdeftext01
                ,splr.fldstring2  splruserdeftext02
                ,splr.fldstring3  splruserdeftext03
                ,splr.fldstring4  splruserdeftext04
                ,splr.fldstring5  splruserdeftext05
                ,splr.fldstring6  splruserdeftext06
                ,splr.fldfloat1 splruserdefnum01
                ,splr.fldfloat2 splruserdefnum02
                ,splr.fldfloat3 splruserdefnum03
                ,splr.fldfloat4 splruserdefnum04
                ,splr.fldfloat5 splruserdefnum05
                ,splr.fldfloat6 splruserdefnum06
                ,splr.flddate1 splruserdefdate01
                ,splr.flddate2 splruserdefdate02
                ,splr.flddate3 splruserdefdate03
                ,tbl1.codeid SplrUserDefArray01Code
                ,tbl1.descr SplrUserDefArray01Name
                ,tbl2.codeid SplrUserDefArray02Code
                ,tbl2.descr SplrUserDefArray02Name
                ,tbl3.codeid SplrUserDefArray03Code
                ,tbl3.descr SplrUserDefArray03Name
                ,case fpastatus when 1 then 
                  case when ( upper(cntr.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntrdomain 
                ,statfp.descr fpastatusdomain
                ,fpastatus  
                ,splr.occupation  heoccupation
                ,splr.geoid
                ,splr.grpid
                ,splr.identitynum
                ,splr.webpage
                ,splr.fathername  hefathername
                ,splr.ocpid  heindustryid
                ,splr.perid  hecustomerid
                ,splr.phone11
                ,splr.phone12
                ,splr.ptrid
                ,splr.remarks
                ,shvid shipviaid
                ,splr.telex1
                ,splr.telex2
                ,splr.warning  hewarnmsg
                ,splr.zipcode1
                ,splr.zipcode2
                ,splr.startdate
                ,splr.speid
                ,splr.omode
                ,splr.carid
                ,splr.expvalue1
                ,splr.expvalue2
                ,splr.subcontractor
                ,splr.stoid
                ,splr.resid
                ,splr.npgid
                ,splr.fltid2
                ,splr.fltid3
                ,splr.abcmask
                ,splr.legalf
                ,splr.entrydate
                ,splr.busid
                ,splr.scnid
                ,splr.dipethe
                ,splr.isfarmer splruserdefbool01
                ,splr.supcustcode
                ,splr.einvbarcode
                ,splr.einveqitecode
                ,splr.afmstate
                ,splr.afmstatecheckdate
                ,splr.afmstateexcludecheck
                ,splr.closingdate
                ,splr.involvessv
                ,splr.comedicode
                ,splr.edicode
                ,splr.alarm 
                ,splr.isactive
                ,splr.carrier hetransporter
                ,splr.defaultdiscount
                ,splr.fax1
                ,splr.fax2, " + (Db.ExistsInDB("supplier", "taxfreeid") ? "splr.taxfreeid" : "null") + @" AS hetaxfreeid
                , occupation.descr heidustriesname
                ,case coalesce(occupation.KEPYOSTATUS,-1)   
                 when -1 then 'Μή Υπόχρεος'
                 when 0 then 'Υπόχρεος'
                 when 1 then 'Υπόχρεος'
                 when 2 then 'Μή Υπόχρεος'
                 when 3 then 'Εξαιρείται'
                 when 4 then 'Υπόχρεος'
                end hekepyostatusdescr
                ,splr.lastupddate
                ,pgroup.code associationcode
                ,pgroup.descr associationdescr
                ,carrier.descr carriername
                from supplier splr
                left join country cntr on cntr.codeid = splr.cntid
                left join fldcustbl1 tbl1 on tbl1.codeid=splr.fltid1 and tbl1.comid=splr.comid and tbl1.domaintype=1
                left join fldcustbl2 tbl2 on tbl2.codeid=splr.fltid2 and tbl2.comid=splr.comid and tbl2.domaintype=1
                left join fldcustbl3 tbl3 on tbl3.codeid=splr.fltid3 and tbl3.comid=splr.comid and tbl3.domaintype=1
                left join occupation on splr.ocpid=occupation.codeid
                left join pgroup on pgroup.id = splr.grpid 
                left join carrier on carrier.codeid = splr.carid and carrier.comid = splr.comid
                left join 
                (
                select 0 hecode, 'Κανονικό' descr ,null hepylonname
                union all
                select 1 hecode, 'Απαλλαγή' descr ,null hepylonname
                union all
                select 2 hecode, 'Μειωμένο' descr ,null hepylonname
                union all
                select 3 hecode, 'Μειωμένο Β' descr ,null hepylonname
                ) statfp on splr.fpastatus = statfp.hecode
                where splr.comid = @CompanyId";
        }

        protected override void SetColumnCaptions()
        {
            // The entries below are added after the base call, on top of whatever it leaves in
            // Properties.Captions.
            base.SetColumnCaptions();
            this.Properties.Captions.Add("SPLRID", seCaptions.sSupplierid);
            this.Properties.Captions.Add("SPLRCODE", seCaptions.sSupplierCode);
            // TRDRCONTACTTIN is splr.afm renamed, and the alias, not the table column name, is the
            // key.
            this.Properties.Captions.Add("TRDRCONTACTTIN", seCaptions.sAfm);
            this.Properties.Captions.Add("SPLRNAME", seCaptions.sSuppliername);
            // SPBRACCPREFIX01 carries splr.accmask under the first account-prefix slot.
            this.Properties.Captions.Add("SPBRACCPREFIX01", seCaptions.sAccPrefix01);
            this.Properties.Captions.Add("LOGCITY", seCaptions.sCity);
            // TRBRCITYNAME holds district1, not a city, so it gets the district caption; LOGCITY
            // above is the city1 column.
            this.Properties.Captions.Add("TRBRCITYNAME", seCaptions.sDistrict);
            this.Properties.Captions.Add("TRBRSTRTNAME", seCaptions.sStreet);
            this.Properties.Captions.Add("CURID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("CNTID", seCaptions.sCountryID);
            this.Properties.Captions.Add("DOYID", seCaptions.sDoyID);
            this.Properties.Captions.Add("TRBREMAIL", seCaptions.sEmail);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT01", seCaptions.sUserdeftext01);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT02", seCaptions.sUserdeftext02);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT03", seCaptions.sUserdeftext03);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT04", seCaptions.sUserdeftext04);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT05", seCaptions.sUserdeftext05);
            this.Properties.Captions.Add("SPLRUSERDEFTEXT06", seCaptions.sUserdeftext06);
            // The six numeric user-defined captions share one resource, used as a composite format
            // string with the slot number 1 to 6 as its argument.
            this.Properties.Captions.Add("SPLRUSERDEFNUM01", String.Format(seCaptions.sSplrUserDefNum, 1.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFNUM02", String.Format(seCaptions.sSplrUserDefNum, 2.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFNUM03", String.Format(seCaptions.sSplrUserDefNum, 3.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFNUM04", String.Format(seCaptions.sSplrUserDefNum, 4.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFNUM05", String.Format(seCaptions.sSplrUserDefNum, 5.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFNUM06", String.Format(seCaptions.sSplrUserDefNum, 6.ToString()));
            // The three date slots follow the same pattern with their own resource, numbered 1 to
            // 3.
            this.Properties.Captions.Add("SPLRUSERDEFDATE01", String.Format(seCaptions.sSplrUserDefDate, 1.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFDATE02", String.Format(seCaptions.sSplrUserDefDate, 2.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFDATE03", String.Format(seCaptions.sSplrUserDefDate, 3.ToString()));
            // Array code and name slots follow the fldcustbl1 to fldcustbl3 lookups: slot 1 is
            // tbl1's codeid and descr, and so on. A supplier with no matching entry exports null
            // in both.
            this.Properties.Captions.Add("SPLRUSERDEFARRAY01CODE", String.Format(seCaptions.sSplrUserDefArrayCode, 1.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFARRAY02CODE", String.Format(seCaptions.sSplrUserDefArrayCode, 2.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFARRAY03CODE", String.Format(seCaptions.sSplrUserDefArrayCode, 3.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFARRAY01NAME", String.Format(seCaptions.sSplrUserDefArrayName, 1.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFARRAY02NAME", String.Format(seCaptions.sSplrUserDefArrayName, 2.ToString()));
            this.Properties.Captions.Add("SPLRUSERDEFARRAY03NAME", String.Format(seCaptions.sSplrUserDefArrayName, 3.ToString()));
            // CNTRDOMAIN and FPASTATUSDOMAIN are the labels derived in the SQL, while FPASTATUS is
            // the raw VAT status code they are based on.
            this.Properties.Captions.Add("CNTRDOMAIN", seCaptions.sCountry);
            this.Properties.Captions.Add("FPASTATUSDOMAIN", seCaptions.sVatstatus);
            this.Properties.Captions.Add("FPASTATUS", seCaptions.sVatStatusID);
            this.Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            this.Properties.Captions.Add("GEOID", seCaptions.sGeoCategoryID);
            this.Properties.Captions.Add("GRPID", seCaptions.sGroupID);
            this.Properties.Captions.Add("PTRID", seCaptions.sPaymentMethod);
            this.Properties.Captions.Add("OMODE", seCaptions.sMatchingMethod);
            this.Properties.Captions.Add("CARID", seCaptions.sCarrierID);
            this.Properties.Captions.Add("CARRIERNAME", seCaptions.sCarrierName);
            this.Properties.Captions.Add("EXPVALUE1", seCaptions.sExpValue1);
            this.Properties.Captions.Add("EXPVALUE2", seCaptions.sExpValue2);
            this.Properties.Captions.Add("SUBCONTRACTOR", seCaptions.sSubContractor);
            this.Properties.Captions.Add("STOID", seCaptions.sStoreid);
            this.Properties.Captions.Add("RESID", seCaptions.sCostExpences);
            this.Properties.Captions.Add("DIPETHE", seCaptions.sDipetheNum);
            this.Properties.Captions.Add("AFMSTATE", seCaptions.sVatstatus);
            this.Properties.Captions.Add("IDENTITYNUM", seCaptions.sIdentity);
            this.Properties.Captions.Add("WEBPAGE", seCaptions.sWebsite);
            this.Properties.Captions.Add("HEFATHERNAME", seCaptions.sFatherName);
            this.Properties.Captions.Add("HEINDUSTRYID", seCaptions.sIndustryId);
            // HECUSTOMERID is splr.perid exported under a customer-id alias.
            this.Properties.Captions.Add("HECUSTOMERID", seCaptions.sCustomerid);
            this.Properties.Captions.Add("PHONE11", seCaptions.sPhone);
            this.Properties.Captions.Add("PHONE12", seCaptions.sPhone1);
            this.Properties.Captions.Add("PHONE21", seCaptions.sPhone2);
            this.Properties.Captions.Add("PHONE22", seCaptions.sPhone3);
            this.Properties.Captions.Add("REMARKS", seCaptions.sRemarks);
            this.Properties.Captions.Add("SHIPVIAID", seCaptions.sShipmentID);
            this.Properties.Captions.Add("HEWARNMSG", seCaptions.sWarningMessage);
            this.Properties.Captions.Add("ZIPCODE1", seCaptions.sZipCode);
            this.Properties.Captions.Add("ZIPCODE2", seCaptions.sZipCode2);
            this.Properties.Captions.Add("STARTDATE", seCaptions.sFromDate);
            this.Properties.Captions.Add("ENTRYDATE", seCaptions.sEntryDate);
            // SPLRUSERDEFBOOL01 carries splr.isfarmer in the first user-defined boolean slot.
            this.Properties.Captions.Add("SPLRUSERDEFBOOL01", seCaptions.sSplrUserDefBool);
            this.Properties.Captions.Add("SUPCUSTCODE", seCaptions.sCustomerCode);
            this.Properties.Captions.Add("EINVBARCODE", seCaptions.sBarcode);
            this.Properties.Captions.Add("COMEDICODE", seCaptions.sComEDICode);
            this.Properties.Captions.Add("EDICODE", seCaptions.sEDICode);
            this.Properties.Captions.Add("ALARM", seCaptions.sAlarm);
            this.Properties.Captions.Add("ISACTIVE", seCaptions.sActive);
            // HETRANSPORTER is splr.carrier. It is separate from CARID, the carrier code, and from
            // CARRIERNAME, the description of the carrier row matched by that code within the same
            // company.
            this.Properties.Captions.Add("HETRANSPORTER", seCaptions.sTransporter);
            this.Properties.Captions.Add("DEFAULTDISCOUNT", seCaptions.sDiscount);
            this.Properties.Captions.Add("FAX1", seCaptions.sFax);
            this.Properties.Captions.Add("FAX2", seCaptions.sFax);
            // HETAXFREEID is the supplier's taxfreeid where Db.ExistsInDB finds that column, and
            // otherwise a null literal under the same alias. The key is therefore present on both
            // kinds of database.
            this.Properties.Captions.Add("HETAXFREEID", seCaptions.sTaxFreeID);
            // HEKEPYOSTATUSDESCR is computed from occupation.KEPYOSTATUS, with a null or unmatched
            // occupation read as -1. -1 and 2 give 'Μή Υπόχρεος'; 0, 1 and 4 give 'Υπόχρεος'; 3
            // gives 'Εξαιρείται'. Any other value leaves the column null because that case has no
            // else. For example, a supplier whose ocpid matches no occupation gets 'Μή Υπόχρεος'.
            this.Properties.Captions.Add("HEKEPYOSTATUSDESCR", seCaptions.sKepyoStatus);
            this.Properties.Captions.Add("TELEX1", seCaptions.sTelex);
            this.Properties.Captions.Add("TELEX2", seCaptions.sTelex2);
            // ASSOCIATIONCODE and ASSOCIATIONDESCR come from the pgroup row matched by splr.grpid,
            // which is exported raw as GRPID; both are null when no group matches.
            this.Properties.Captions.Add("ASSOCIATIONCODE", seCaptions.sGroupcode);
            this.Properties.Captions.Add("ASSOCIATIONDESCR", seCaptions.sGroupdescr);
            this.Properties.Captions.Add("SPEID", seCaptions.sAdditionChargesGroup);
            this.Properties.Captions.Add("ABCMASK", seCaptions.sABCMask);
            this.Properties.Captions.Add("LEGALF", seCaptions.sCorporateForm);
            this.Properties.Captions.Add("BUSID", seCaptions.sBusActivity);
        }
    }
}
