/*
 * Builds the SQL that reads agent ids and names from AGROAGENTS. When that table is missing, it
 * switches to a query that selects typed NULLs under the same aliases.
 */
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    public class sedfAgents : sedfAgentsBase
    {
        protected override string GetStatement()
        {
            string Statement = @"SELECT
							agFileId AS HEAGENTID,
							agAgentName AS HEAGENTNAME
						FROM AGROAGENTS";
            if (!Db.ExistsInDB("AGROAGENTS"))
                Statement = @"SELECT
							Cast(null as int) AS HEAGENTID,
							Cast(null as varchar(78)) AS HEAGENTNAME";

            return Statement;
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
        }
    }
}
