/*
 * Reads one company's customer branches for migration. The SQL first builds a derived table named
 * branches from two sources: a branch made from each customer's second address, and one branch per
 * custaddress row. It then joins country, route, tax office, an inline VAT status list and carrier
 * to add codes and names. The company filter sits outside the derived table, so both sources carry
 * comid through for it. Init runs the base setup and then sets the name, description, sizing and
 * run order. SetColumnCaptions maps the upper-cased result names to captions.
 */
using System.Collections.Generic;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{    
    /// <summary>
    /// Customer branch item. It lists a customer's second address together with every row of
    /// custaddress, one row per branch.
    /// </summary>
    [seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem(
        "Hercules",
        seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Atlantis,
        "sedfCustomerBranches"
        )]
    public class sedfCustomerBranches :
        seDataTransfer.Obj.Connectivity.Base.sedfEntityBase
        <seDataTransfer.Obj.Connectivity.Base.sedfMasterProperties>
    {
        /// <summary>
        /// cntrdomain depends on fpastatus. A value of 1 with a country code that upper-cases to GR
        /// gives the Greece label. A value of 1 with any other country, or with no country, falls
        /// through to atype: 0 gives the intra-community label and anything else the third-country
        /// label. Any other fpastatus, null included, gives the Greece label. The route and carrier
        /// joins also match comid, while the country and doy joins match on codeid alone.
        /// </summary>
        protected override string GetStatement()
        {
            // The union's first part turns the customer's second address (street2/city2 fields)
            // into a shipping branch with code '000002' and hepropshipinfo 1. It is emitted only
            // when both street2 and city2 are non-blank after trimming, with null counted as
            // blank. The second part returns every custaddress row with hepropshipinfo 0, falling
            // back to the customer's country and route when the address has none. union all keeps
            // duplicates, so a custaddress code of '000002' would give two branches with the same
            // code.
            return @"select
                 branches.hecustomerid
                ,branches.hecustomercode
                ,branches.hecustomername
                ,branches.hebranchcode
                ,branches.hebranchname
                ,branches.hepropshipinfo
                ,branches.hecountryid
                ,cntr.codeid hecountrycode
                ,cntr.descr hecountryname
                ,branches.heitinid
                ,itenaries.codeid  heitenariescode
                ,itenaries.descr heitenariesname
                ,branches.hecontactperson
                ,branches.hedistrict
                ,branches.hebranchActive
                ,branches.hedoyid
                ,doy.code hedoycode
                ,doy.descr hedoyname
                ,branches.TrBrOilRegNumber
                ,branches.TrBrDEHePaymentNumber
                ,branches.hecityname
                ,branches.email
                ,branches.hesalesmanid
                ,branches.hephone1
                ,branches.hephone2
                ,branches.hestreetname
                ,branches.colidcollector
                ,branches.hecomments
                ,branches.hefaxnumber
                ,branches.hetelex
                ,branches.hepostalcode
                ,branches.heshipviaid
                ,branches.taxfreeid
                ,branches.carid
                ,branches.trsid
                ,branches.geoid
                ,branches.ptrid
                ,case branches.fpastatus when 1 then 
                  case when ( upper(cntr.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntrdomain 
                ,statfp.descr fpastatusdomain 
                ,carrier.descr carriername
                from
                (
                select
                 cus.comid
                ,cus.id  hecustomerid
                ,cus.code hecustomercode
                ,cus.[name] hecustomername
                ,'000002' hebranchcode
                ,'Έδρα Διευθ.Αποστολής' hebranchname
                ,1 hepropshipinfo
                ,cus.cntid hecountryid
                ,cus.rotid heitinid
                ,null hecontactperson
                ,cus.district2  hedistrict
                ,cus.isactive hebranchActive
                ,cus.doyid hedoyid
                ,cus.dipethe TrBrOilRegNumber
                ,cus.dehcode TrBrDEHePaymentNumber
                ,cus.city2 hecityname
                ,cus.email
                ,cus.colidsalesman hesalesmanid
                ,null hephone1
                ,null hephone2
                ,cus.street2 hestreetname
                ,null colidcollector
                ,null hecomments
                ,cus.fax2 hefaxnumber
                ,cus.telex2 hetelex
                ,cus.zipcode2 hepostalcode
                ,cus.shvid heshipviaid
                ,cus.taxfreeid
                ,cus.carid
                ,null trsid
                ,cus.geoid
                ,cus.ptrid
                ,cus.fpastatus
                from customer cus
                where rtrim(ltrim(isnull(cus.street2,''))) <> ''  and  rtrim(ltrim(isnull(cus.city2,''))) <> ''
                union all

                select 
                 cstm.comid
                ,cstm.id hecustomerid
                ,cstm.code hecustomercode
                ,cstm.[name] hecustomername
                ,cuaddr.code hebranchcode
                ,cuaddr.descr hebranchname
                ,0 HEPROPSHIPINFO
                ,coalesce(cuaddr.cntid,cstm.cntid) hecountryid
                ,coalesce(cuaddr.rotid,cstm.rotid) heitinid
                ,cuaddr.contactperson hecontactperson
                ,cuaddr.district hedistrict
                ,cuaddr.isactive hebranchActive
                ,cuaddr.cdoyid hedoyid
                ,cuaddr.dipethecode TrBrOilRegNumber
                ,cuaddr.dehcode TrBrDEHePaymentNumber
                ,cuaddr.city hecityname
                ,cuaddr.email
                ,cuaddr.colidsalesman hesalesmanid
                ,cuaddr.phone1 hephone1
                ,cuaddr.phone2 hephone2
                ,cuaddr.street hestreetname
                ,cuaddr.colidcollector
                ,cuaddr.remarks hecomments
                ,cuaddr.faxnumber hefaxnumber
                ,cuaddr.telex hetelex
                ,cuaddr.zipcode hepostalcode
                ,cuaddr.shvid heshipviaid
                ,cuaddr.taxfreeid
                ,cuaddr.carid
                ,cuaddr.trsid
                ,cuaddr.geoid
                ,cuaddr.ptrid
                ,cuaddr.fpastatus
                  from custaddress  cuaddr
                  inner join customer cstm on cstm.id = cuaddr.perid
                ) branches
                  left join country cntr on cntr.codeid = branches.hecountryid
                  left join [route] itenaries on branches.heitinid = itenaries.codeid and branches.comid=itenaries.comid
                  left join doy on branches.hedoyid = doy.codeid
                left join 
                (
                select 0 hecode, 'Κανονικό' descr 
                union all
                select 1 hecode, 'Απαλλαγή' descr 
                union all
                select 2 hecode, 'Μειωμένο' descr
                union all
                select 3 hecode, 'Μειωμένο Β' descr 
                ) statfp on branches.fpastatus = statfp.hecode
                left join carrier on carrier.codeid =branches.carid and carrier.comid = branches.comid
                  where branches.comid = @CompanyId";
        }

        public override void Init()
        {
            // Runs before the four assignments below, so their values stand over anything the base
            // setup assigns to these properties.
            base.Init();
            // Name is set separately from the registration key sedfCustomerBranches and is not
            // derived from it.
            Properties.Name = "CustomerBranches";
            Properties.Description = seResources.sCustomerBranches;
            // Unlike the bank account item, this one sets AutoSize off. It runs at order 105,
            // after the bank accounts at 103.
            Properties.AutoSize = false;
            Properties.ExecOrder = 105;
        }

        /// <summary>
        /// HEPROPSHIPINFO and COLIDCOLLECTOR are returned by the query but get no caption here.
        /// Mixed-case aliases are listed in upper case, for example hebranchActive as
        /// HEBRANCHACTIVE and TrBrDEHePaymentNumber as TRBRDEHEPAYMENTNUMBER.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keys must match the upper-cased aliases. Repeating a key throws, though two keys may
            // share a caption, as CNTRDOMAIN and HECOUNTRYNAME both do.
            Dictionary<string, string> caps = new Dictionary<string, string>();
            caps.Add("HECUSTOMERID", seCaptions.sCustomerid);
            caps.Add("HECUSTOMERCODE", seCaptions.sCustomerCode);
            caps.Add("HECUSTOMERNAME", seCaptions.sCustomerName);
            // Holds '000002' for rows built from the customer's second address, and
            // custaddress.code for all other rows.
            caps.Add("HEBRANCHCODE", seCaptions.sCustomerbranchCode);
            caps.Add("HEBRANCHNAME", seCaptions.sBranchName);
            caps.Add("HECOUNTRYID", seCaptions.sCountryID);
            caps.Add("HEDISTRICT", seCaptions.sDistrict);
            // For second-address rows this is the customer's own isactive, so that branch is
            // active exactly when the customer is.
            caps.Add("HEBRANCHACTIVE", seCaptions.sbranchActive);
            caps.Add("HEDOYID", seCaptions.sDoyID);
            caps.Add("HECITYNAME", seCaptions.sCity);
            // EMAIL has no he prefix because both parts of the union select email without an
            // alias.
            caps.Add("EMAIL", seCaptions.sEmail);
            caps.Add("HESALESMANID", seCaptions.sSalesmanid);
            caps.Add("HEPHONE1", seCaptions.sPhone1);
            caps.Add("HEPHONE2", seCaptions.sPhone2);
            caps.Add("HESTREETNAME", seCaptions.sStreet);
            caps.Add("HECOMMENTS", seCaptions.sComments);
            caps.Add("HEFAXNUMBER", seCaptions.sFax);
            caps.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            caps.Add("TAXFREEID", seCaptions.sTaxFreeID);
            // CNTRDOMAIN is the computed domain label, not a country name. It is never null,
            // because every branch of its case expression yields a string.
            caps.Add("CNTRDOMAIN", seCaptions.sCountry);
            // Null when fpastatus is null or outside 0 to 3, because the inline list holds only
            // those four codes.
            caps.Add("FPASTATUSDOMAIN", seCaptions.sVatstatus);
            // The country code and name come from the country left join. They are null when
            // hecountryid is null or matches no country row.
            caps.Add("HECOUNTRYCODE", seCaptions.sCountrycode);
            caps.Add("HECOUNTRYNAME", seCaptions.sCountry);
            // HEITINID carries the route id (heitinid) but takes the sTIN caption.
            caps.Add("HEITINID", seCaptions.sTIN);
            // Always null for second-address rows, which select null for the contact person. The
            // same holds for both phones, the comments, the collector and the transport mean.
            caps.Add("HECONTACTPERSON", seCaptions.sPrimaryContact);
            // The tax office code and name come from doy, joined on codeid without any company
            // match.
            caps.Add("HEDOYCODE", seCaptions.sDoycode);
            caps.Add("HEDOYNAME", seCaptions.sDoyname);
            caps.Add("TRBROILREGNUMBER", seCaptions.sOilRegNumber);
            caps.Add("TRBRDEHEPAYMENTNUMBER", seCaptions.sPaymentsNum);
            caps.Add("HETELEX", seCaptions.sTelex);
            caps.Add("HESHIPVIAID", seCaptions.sShipmentID);
            // CARID is the raw carrier id. CARRIERNAME comes from the carrier join, which also
            // matches comid, so an id with no carrier row in the same company gives a null name.
            caps.Add("CARID", seCaptions.sCarrierID);
            caps.Add("CARRIERNAME", seCaptions.sCarrierName);
            caps.Add("GEOID", seCaptions.sGeoCategoryID);
            caps.Add("PTRID", seCaptions.sPaymentMethod);
            // The route code and name come from the route join, matched on codeid and comid, and
            // take the plain sCode and sName captions.
            caps.Add("HEITENARIESCODE", seCaptions.sCode);
            caps.Add("HEITENARIESNAME", seCaptions.sName);
            caps.Add("TRSID", seCaptions.sTransportMean);
            // Replaces the captions as a whole rather than adding to any set earlier.
            Properties.Captions = caps;
        }


    }
}
