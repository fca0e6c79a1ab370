/*
 * Builds the SQL that reads a company's salesmen and collectors as one list of people, and
 * captions its columns. GetStatement stacks SLM rows (type 0, salesman flag set) and CCO rows
 * (type 1, collector flag set) into a derived table named SALESMAN. It then joins each row to its
 * EMP record for code, name and HETIN, to RSA for a category, and to CDA for TRADERID.
 * SetColumnCaptions adds captions after the base class's own.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfSalesmen")]
    public class sedfSalesmen : sedfSalesmenBase
    {
        protected override string GetStatement()
        {
            // An employee present in both SLM and CCO comes out as two rows, one per type. The EMP
            // join matches COMID as well as EMPID, so a row whose employee exists only under
            // another company is dropped. HEACTIVE inverts DISABLED: 1 gives 0, and any other
            // value, NULL included, gives 1. Collector rows carry a NULL HESLMID, so the CDA join
            // never matches them and their TRADERID is NULL. A salesman with several CDA rows is
            // repeated once per row. HECOMMENTS is cast to VARCHAR(255) so the column has a string
            // type although it is always NULL.
            return "SELECT " +
                          "EMPL.ID AS HEMIGRKEY, " +
                          "EMPL.ABBREVIATION AS HECODE, " +
                          "EMPL.[NAME] AS HENAME, " +
                          "EMPL.AFM AS HETIN, " +
                          "SALESMAN.HEMANAGERID, " +
                          "cast(NULL AS VARCHAR(255)) AS HECOMMENTS, " +
                          "SALESMAN.HETYPE, " +
                          "SALESMAN.HEISSALESMAN, " +
                          "SALESMAN.HEISCOLLECTOR, " +
                          "SALESMAN.HEACTIVE, " +
                          "CAST(RSA.ID AS VARCHAR(15)) AS HECATEGORIES01CODE, " +
                          "RSA.[NAME] AS HECATEGORIES01NAME, " +
                          "SALESMAN.HESLMID, " +
                          "SALESMAN.HECCOID, " +
                          "CDA.ID AS TRADERID " +
                          "FROM  " +
                          "( " +
                          "SELECT " +
                          "EMPID, " +
                          "COMID, " +
                          "COCIDSUPERIOR AS HEMANAGERID, " +
                          "RSAID, " +
                          "0 AS HETYPE, " +
                          "1 AS HEISSALESMAN, " +
                          "0 AS HEISCOLLECTOR, " +
                          "CASE WHEN [DISABLED] =1 THEN 0 ELSE 1 END AS HEACTIVE, " +
                          "SLM.ID AS HESLMID, " +
                          "NULL AS HECCOID " +
                          "  FROM EliteUser.SLM SLM " +
                          "UNION ALL " +
                          "SELECT " +
                          "EMPID, " +
                          "COMID, " +
                          "COCIDSUPERIOR AS HEMANAGERID, " +
                          "RSAID, " +
                          "1 AS HETYPE, " +
                          "0 AS HEISSALESMAN, " +
                          "1 AS HEISCOLLECTOR, " +
                          "CASE WHEN [DISABLED] =1 THEN 0 ELSE 1 END AS HEACTIVE, " +
                          "NULL AS HESLMID, " +
                          "COL.ID AS HECCOID " +
                          " FROM EliteUser.CCO AS COL " +
                          ") SALESMAN " +
                          "INNER JOIN EliteUser.EMP AS EMPL ON  (SALESMAN.EMPID = EMPL.ID AND SALESMAN.COMID = EMPL.COMID)  " +
                          "LEFT JOIN EliteUser.RSA RSA ON  (SALESMAN.RSAID = RSA.ID )  " +
                          "LEFT JOIN EliteUser.CDA CDA ON SALESMAN.HESLMID = CDA.SLMID  " +
                          "WHERE SALESMAN.COMID = @COMPANYID";
        }
        /// <summary>
        /// Captions go in after the base call and are keyed by the aliases in GetStatement.
        /// TRADERID is the only key here without the HE prefix.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            Properties.Captions.Add("HEISCOLLECTOR", seCaptions.sIsCollector);
            Properties.Captions.Add("HEACTIVE", seCaptions.sActive);
            Properties.Captions.Add("HECATEGORIES01CODE", seCaptions.sCategories01Code);
            Properties.Captions.Add("HECATEGORIES01NAME", seCaptions.sCategories01name);
            Properties.Captions.Add("HESLMID", seCaptions.sSlmID);
            Properties.Captions.Add("HECCOID", seCaptions.sCcoID);
            Properties.Captions.Add("TRADERID", seCaptions.sTraderid);
        }
    }
}
