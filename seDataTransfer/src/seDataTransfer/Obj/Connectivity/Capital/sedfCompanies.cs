/*
 * Builds the query that reads company identity and primary-branch details from COMPANYINFO under
 * HE-prefixed aliases. If the LegalType column exists, its codes are remapped through a CASE
 * expression. Otherwise HELEGALTYPE is the constant 0.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;


namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCompany")]
    public class sedfCompanies : sedfCompaniesBase
    {
        protected override string GetStatement()
        {
            // The query has no WHERE clause, so every COMPANYINFO row is returned. In the CASE
            // mapping, LegalType 1 and 7 both become 1, 3 becomes 2, and 2 becomes 5. Any unlisted
            // code, such as 5, falls to ELSE and becomes 0.
            return @" SELECT 
                 NAME1 AS HENAME 
                 ,TNAME AS HEDISTINCTIVETITLE
                 ,AFM AS HETIN 
                 ,DOY AS HEDOYNAME
                 ,JOB AS HEPRIMARYBRANCHPRFSID
                , " + (Db.ExistsInDB("COMPANYINFO", "LegalType") ? @"CASE LegalType 
                     WHEN 1 THEN 1
                     WHEN 2 THEN 5
                     WHEN 3 THEN 2
                     WHEN 4 THEN 3 
                     WHEN 7 THEN 1 
                     WHEN 9 THEN 7
                     WHEN 12 THEN  8
                     WHEN 15 THEN 9 ELSE 0
                   END " : "0") + @" AS HELEGALTYPE 
                , ADDR1 AS HEPRIMARYBRANCHSTREET 
                , ADDR2 AS HEPRIMARYBRANCHCITY 
                , ADDR3 AS HEPRIMARYBRANCHPOSTALCODE 
                , TELEF AS HEPRIMARYBRANCHPHONE1 
                , STARTDATE AS HESTARTDATE
                FROM COMPANYINFO INF";
        }

        /// <summary>
        /// The base call runs first, and then the company's free-text name and address aliases are
        /// added.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();

            Properties.NormalizeColumns.Add("HENAME");
            Properties.NormalizeColumns.Add("HEDISTINCTIVETITLE");
            Properties.NormalizeColumns.Add("HEDOYNAME");
            Properties.NormalizeColumns.Add("HEPRIMARYBRANCHSTREET");
            Properties.NormalizeColumns.Add("HEPRIMARYBRANCHCITY");
        }
    }
}
