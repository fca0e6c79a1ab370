/*
 * Exports one company's supplier branch addresses by combining each supplier's own second address
 * with the rows of the separate address table. GetStatement builds the SQL and includes the
 * tax-free column only where the database has it. The same statement then labels each row's
 * country domain and VAT status. Init names the item and sets its ExecOrder value.
 * SetColumnCaptions replaces the caption map with one keyed by the upper-cased column names.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Client;
using Reeb.Libs.Base;
using Reeb.SqlOM.Core;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Collections.Generic;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItemAttribute("Hercules", sedfSystemType.Atlantis, "sedfSupplierBranches")]
    public class sedfSupplierBranches : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// The first union branch (ord 1) turns the supplier record's second address into a
        /// pseudo-branch with supbranchid -2 and code '000002'. It does so only when street2 or
        /// city2 is non-blank after trimming, and pads the columns it lacks with null so both
        /// branches match in count and order. The second branch (ord 2) takes every address row of
        /// the company's suppliers, and its columns take their names from the first branch, so
        /// supaddr.perid arrives as supplierid. In both branches, Db.ExistsInDB picks the real
        /// taxfreeid column or a null literal under the same alias.
        /// </summary>
        protected override string GetStatement()
        {
            // cntrdomain consults the country only when fpastatus is 1. There, country code 'GR'
            // in any letter case gives 'Ελλάδα'; any other or unmatched country falls to atype,
            // where 0 gives 'Ενδοκοινοτικό' and anything else 'Τρίτων Χωρών'. Every other
            // fpastatus, null included, gives 'Ελλάδα'; for example fpastatus 1, country 'DE',
            // atype 0 yields 'Ενδοκοινοτικό'. statfp is an inline table for codes 0 to 3, so a
            // null or out-of-range fpastatus leaves fpastatusdomain null while the left join keeps
            // the row.
            return @"select 
                 tmpbranches.* 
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
                from
                (
                select 
                 1 ord
                ,sup.id supplierid
                ,sup.code suppliercode
                ,-2 supbranchid
                ,null contactperson
                ,'Έδρα Διευθ.Αποστολής' branchdescr
                ,sup.district2  district
                ,null email
                ,sup.fpastatus, " + (Db.ExistsInDB("supplier", "taxfreeid") ? "sup.taxfreeid" : "null") + @" AS taxfreeid 
                ,sup.fax2  faxnumber
                ,sup.phone21 phone1
                ,sup.phone22 phone2
                ,sup.street2 street
                ,sup.telex2 telex
                ,sup.zipcode2 zipcode
                ,sup.cntid
                ,'000002' code
                ,sup.geoid
                ,sup.ptrid
                ,null shvid
                ,null colidsalesman
                ,null expvalue1
                ,null expvalue2
                ,null carid
                ,null trsid
                ,null rotid
                ,null isactive
                ,null remarks
                ,null dipethecode
                ,null occupation
                ,null cdoyid
                ,sup.city2 city
                from supplier sup 
                where 
                 sup.comid=@CompanyId and
                 (rtrim(ltrim(coalesce(street2,'') )) <> '' or
                 rtrim(ltrim(coalesce(city2,'') )) <> '' )
                union all
                select 
                 2 ord
                ,supaddr.perid
                ,splr.code suppliercode
                ,supaddr.id supbranchid
                ,supaddr.contactperson
                ,supaddr.descr branchdescr
                ,supaddr.district
                ,supaddr.email
                ,supaddr.fpastatus, " + (Db.ExistsInDB("suppaddress", "taxfreeid") ? "supaddr.taxfreeid" : "null") + @" AS taxfreeid 
                ,supaddr.faxnumber
                ,supaddr.phone1
                ,supaddr.phone2
                ,supaddr.street
                ,supaddr.telex
                ,supaddr.zipcode
                ,supaddr.cntid
                ,supaddr.code
                ,supaddr.geoid
                ,supaddr.ptrid
                ,supaddr.shvid
                ,supaddr.colidsalesman
                ,supaddr.expvalue1
                ,supaddr.expvalue2
                ,supaddr.carid
                ,supaddr.trsid
                ,supaddr.rotid
                ,supaddr.isactive
                ,supaddr.remarks
                ,supaddr.dipethecode
                ,supaddr.occupation
                ,supaddr.cdoyid
                ,supaddr.city
                  from suppaddress supaddr
                  inner join supplier splr on splr.id=supaddr.perid
                  where splr.comid=@CompanyId
                ) tmpbranches
                left join country cntr on cntr.codeid = tmpbranches.cntid
                left join 
                (
                select 0 hecode, 'Κανονικό' descr
                union all
                select 1 hecode, 'Απαλλαγή' descr
                union all
                select 2 hecode, 'Μειωμένο' descr
                union all
                select 3 hecode, 'Μειωμένο Β' descr
                ) statfp on tmpbranches.fpastatus = statfp.hecode";
        }

        public override void Init()
        {
            base.Init();

            this.Properties.Name = "SupplierBranches";
            this.Properties.Description = seResources.sArraysSpbr;
            this.Properties.ExecOrder = 181;
        }

        protected override void SetColumnCaptions()
        {
            // The map is built fresh and assigned whole, replacing anything the base set.
            // Dictionary.Add throws on a repeated key, so each column name may appear only once.
            var t = new Dictionary<string, string>();

            t.Add("SUPPLIERID", seCaptions.sSupplierid);
            t.Add("SUPPLIERCODE", seCaptions.sSupplierCode);
            t.Add("SUPBRANCHID", seCaptions.sSupplierBranchID);
            t.Add("CONTACTPERSON", seCaptions.sPrimaryContact);
            t.Add("BRANCHDESCR", seCaptions.sBranchName);
            t.Add("DISTRICT", seCaptions.sDistrict);
            t.Add("EMAIL", seCaptions.sEmail);
            t.Add("FPASTATUS", seCaptions.sVatstatus);
            t.Add("TAXFREEID", seCaptions.sTaxFreeID);
            t.Add("FAXNUMBER", seCaptions.sFax);
            t.Add("PHONE1", seCaptions.sPhone1);
            t.Add("PHONE2", seCaptions.sPhone2);
            t.Add("STREET", seCaptions.sStreet);
            t.Add("ZIPCODE", seCaptions.sZipCode);
            t.Add("CNTID", seCaptions.sContactID);
            t.Add("CODE", seCaptions.sCode);
            t.Add("EXPVALUE1", seCaptions.sExpValue1);
            t.Add("EXPVALUE2", seCaptions.sExpValue2);
            t.Add("ISACTIVE", seCaptions.sActive);
            t.Add("REMARKS", seCaptions.sRemarks);
            t.Add("OCCUPATION", seCaptions.sOccupation);
            t.Add("CDOYID", seCaptions.sDoyID);
            t.Add("CITY", seCaptions.sCity);
            t.Add("CNTRDOMAIN", seCaptions.sCountry);
            t.Add("FPASTATUSDOMAIN", seCaptions.sVatstatus);
            t.Add("GEOID", seCaptions.sGeoCategoryID);
            t.Add("PTRID", seCaptions.sPaymentMethod);
            t.Add("CARID", seCaptions.sCarrierID);
            t.Add("DIPETHECODE", seCaptions.sDipetheNum);
            t.Add("SHVID", seCaptions.sShipmentID);
            t.Add("COLIDSALESMAN", seCaptions.sSalesmanName);
            t.Add("TRSID", seCaptions.sTransportMean);
            
            this.Properties.Captions = t;
        }
    }
}
