/*
 * Builds at call time a query for distinct tax-office code and name pairs taken from CMAST, PMAST
 * and MMAST. It checks which optional columns exist before choosing which ones to read.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfTaxOffices")]
	public class sedfTaxOffices : seDataTransfer.Obj.Connectivity.Entities.sedfTaxOfficesBase
	{

		protected override string GetStatement()
		{
			// When a code column is absent, the code is the empty string. For CMAST and PMAST, a
			// missing name column falls back to the comment column. MMAST.MDoy is used without a
			// check. The outer DISTINCT removes pairs repeated across the three sources, which
			// UNION ALL keeps.
			return @"select distinct doy.*
                        from (
                        SELECT  DISTINCT
                        " + (Db.ExistsInDB("CMAST", "cDOYCode") ? "CMAST.cDOYCode" : "''") + @" AS HEDOYCODE 
                        , " + (Db.ExistsInDB("CMAST", "cDOY") ? "CMAST.cDOY" : "CMAST.cComment") + @" AS HEDOYNAME 
                        FROM CMAST
                        UNION ALL
                        SELECT  DISTINCT
                        " + (Db.ExistsInDB("PMAST", "PDoyCode") ? "PMAST.PDoyCode" : "''") + @" AS HEDOYCODE 
                        , " + (Db.ExistsInDB("PMAST", "PDoy") ? "PMAST.PDoy" : "PMAST.pComment") + @" AS HEDOYNAME 
                        FROM PMAST
                        UNION ALL
                        SELECT  DISTINCT
                        " + (Db.ExistsInDB("MMAST", "MDoyCode") ? "MMAST.MDoyCode" : "''") + @" AS HEDOYCODE 
                        , MMAST.MDoy AS HEDOYNAME
                        FROM MMAST
                        ) doy
                    ";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEDOYNAME");
		}
	}
}
