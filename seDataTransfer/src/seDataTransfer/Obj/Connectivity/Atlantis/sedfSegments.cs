/*
 * Supplies the query that lists one company's business units from bunits as code and name, each
 * tagged with a constant domain.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Migration entry for departments from bunits, all placed in domain 0.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfSegments))]
    public class sedfSegments : sedfSegmentsBase
    {
        protected override string GetStatement()
        {
            // The caller must bind @CompanyId, and units of other companies are filtered out.
            return $@"select 
                codeid hecode
                ,descr  hename
                ,0 as HEDOMAIN
                  from bunits
                 where comid = @CompanyId";
        }
    }

}
