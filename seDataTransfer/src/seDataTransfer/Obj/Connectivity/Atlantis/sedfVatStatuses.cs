/*
 * Supplies the Atlantis-side source query for VAT statuses, derived from the current company's
 * suppliers, supplier addresses, customers and customer addresses. Each source row yields a status
 * code and a region label. The outer query keeps the distinct pairs whose code appears in a fixed
 * list of four named statuses.
 */
using System.Linq;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using Hercules.Obj.INF.DataObjects;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfVatStatuses")]
    public class sedfVatStatuses : sedfVatStatusesBase
    {
        /// <summary>
        /// The result has hecode and heName from the fixed list plus HEVATSTATUS from the region
        /// label. A fpastatus outside 0 to 3, or null, finds no match in the last inner join and
        /// yields no row.
        /// </summary>
        protected override string GetStatement()
        {
            // The four inner selects label rows alike. With fpastatus 1, upper(country.code) =
            // 'GR' gives 'Ελλάδα', atype 0 gives the intra-community label, and anything else
            // gives the third-country label; any other fpastatus gives 'Ελλάδα'. Inner joins drop
            // rows without a matching country, and address rows reach their owner's company
            // through perid. Example: a supplier with status 1 in a country with atype 0 and a
            // customer with status 0 yield code 1 with the intra-community label and code 0 with
            // 'Ελλάδα'.
            string comp = @"select distinct
                statfp.*, 
                fpst.cntr HEVATSTATUS
                 from
                (
                select distinct 
                case fpastatus when 1 then 
                  case when ( upper(country.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntr 
                ,fpastatus  
                from supplier 
                inner join country on country.codeid = supplier.cntid where supplier.comid=@CompanyId
                union all
                select distinct 
                 case suppaddress.fpastatus when 1 then 
                  case when ( upper(country.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntr 
                ,suppaddress.fpastatus  
                from suppaddress
                inner join country on country.codeid = suppaddress.cntid
                inner join supplier on supplier.id=suppaddress.perid where supplier.comid=@CompanyId
                union all
                select distinct 
                case fpastatus when 1 then 
                  case when ( upper(country.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntr 
                ,fpastatus  
                from customer 
                inner join country on country.codeid = customer.cntid where customer.comid=@CompanyId
                union all
                select distinct 
                case custaddress.fpastatus when 1 then 
                  case when ( upper(country.code) ='GR' ) then 'Ελλάδα' 
                  else 
	                case atype
                    when 0 then 'Ενδοκοινοτικό' 
	                else 'Τρίτων Χωρών' 
                  end end
                else 'Ελλάδα' 
                end cntr 
                ,custaddress.fpastatus  
                from custaddress
                inner join customer on customer.id=custaddress.perid 
                inner join country on country.codeid = custaddress.cntid where customer.comid=@CompanyId

                ) fpst
                inner join
                (
                select 0 hecode, 'Κανονικό' heName 
                union all
                select 1 hecode, 'Απαλλαγή' heName
                union all
                select 2 hecode, 'Μειωμένο' heName
                union all
                select 3 hecode, 'Μειωμένο Β' heName
                ) statfp on fpst.fpastatus = statfp.hecode";
            return comp;
        }
    }
}
