using velreVel.Obj.Connectivity.Base;
using velreVel.Obj.Connectivity.Entities;

namespace velreVel.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Migration entry for departments from bunits, all placed in domain 0.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfSegments))]
    public class sedfSegments : sedfSegmentsBase
    {
        protected override string GetStatement()
        {
            return $@"select 
                codeid hecode
                ,descr  hename
                ,0 as HEDOMAIN
                  from bunits
                 where comid = @CompanyId";
        }
    }

}
