/*
 * Lists the active companies in the Atlantis source with their tax number, tax office and
 * decimal-precision settings, renamed to the Hercules column names. The statement has no
 * @CompanyId filter, so it returns every company with isactive = 1.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCompany")]
    public class sedfCompanies : sedfCompaniesBase
    {
        protected override string GetStatement()
        {
            // The left join keeps companies that have no matching doy row; their hedoyid,
            // hedoycode and hedoyname come back NULL.
            return $@"select 
                 company.codeid hecompanyid
                ,company.shortcut HEDISTINCTIVETITLE
                ,company.[name]  hename
                ,company.afm hetin
                ,doy.CODEID hedoyid
                ,doy.code hedoycode
                ,doy.DESCR hedoyname
                ,valuedecimals as hevaluedecs
                ,percentdecimals hepercdecs
                ,pricedecimals as hepricedecs
                ,qtydecimals as	heqtydecs
                ,costdecimals as hecostpricedecs
                from company 
                left join doy on doy.codeid=company.doyid
                where company.isactive = 1 ";
        }
    }
}
