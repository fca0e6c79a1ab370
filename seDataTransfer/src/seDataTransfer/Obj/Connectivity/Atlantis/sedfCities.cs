/*
 * Builds the list of city names for migration by gathering every non-empty city value stored
 * across fourteen Atlantis tables, from companies and branches to customers, suppliers, contacts
 * and addresses. Only the query is overridden.
 */
using System.Linq;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCities")]
    public class sedfCities : sedfCitiesBase
    {
        protected override string GetStatement()
        {
            // Sixteen selects feed one cityname column, with customer and supplier each read
            // twice, through city1 and city2. The test coalesce(city,'') <> '' drops null and
            // empty values at once. Union all keeps repeats, and the outer distinct then leaves
            // one row per exact name, so a city named by a company and by three customers comes
            // out once as HENAME. There is no company filter, so names from every company are
            // included.
            var comp = @"select distinct tmpcity.cityname HENAME
                from (
                select city cityname from company where coalesce(city,'') <> ''
                union all
                select city cityname from salesman where coalesce(city,'') <> ''
                union all
                select city cityname from branch where coalesce(city,'') <> ''
                union all
                select city cityname from pcustomer where coalesce(city,'') <> ''
                union all
                select city1 cityname from customer where coalesce(city1,'') <> ''
                union all
                select city2 cityname from customer where coalesce(city2,'') <> ''
                union all
                select city1 cityname from supplier where coalesce(city1,'') <> ''
                union all
                select city2 cityname from supplier where coalesce(city2,'') <> ''
                union all
                select city cityname from suppaddress where coalesce(city,'') <> ''
                union all
                select city cityname from store where coalesce(city,'') <> ''
                union all
                select city cityname from crmcontacts where coalesce(city,'') <> '' 
                union all
                select city1 cityname from person where coalesce(city1,'') <> '' 
                union all
                select city cityname from crmpercustomer where coalesce(city,'') <> '' 
                union all
                select city cityname from dealers where coalesce(city,'') <> '' 
                union all
                select city cityname from peraddress where coalesce(city,'') <> '' 
                union all
                select city cityname from voipcontact where coalesce(city,'') <> '' 
                ) tmpcity";
                return comp;
        }
    }
}
