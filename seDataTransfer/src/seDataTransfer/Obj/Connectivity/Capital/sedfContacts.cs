/*
 * Supplies the SQL for contact rows read from CONTACTS and names two text columns for
 * normalization. Each contact row carries a customer id and a supplier id. When CONTACTS is
 * absent, the query is swapped for one that selects NULLs cast to fixed types under the same
 * aliases, so the output column names do not change.
 */
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [Connectivity.Base.sedfMigrationItem("Hercules", Connectivity.Base.sedfSystemType.Capital, "sedfContacts")]
    public class sedfContacts : sedfContactsBase
    {
        protected override string GetStatement()
        {
            string Statement = @"SELECT 
                      CNFILEID as HEKEFID
                    , CNCFILEID AS HECUSTOMERID
                    , CNPFILEID AS HESUPPLIERID
                    , CNISPRIMARY AS HEPRIMARYCONTACT
                    , CNFILLER AS HEFILLER
                    , CNNAME AS HENAME
                    , CNPHONE1 AS HEPHONE1
                    , CNPHONE2 AS HEPHONE2
                    , CNEMAIL AS HEEMAIL
                    , CNCOMMENT AS HELINECOMMENT
                    FROM CONTACTS ";
            // The full query string is built first and replaced only when this table check fails,
            // and the check runs every time the statement is built.
            if (!Db.ExistsInDB("CONTACTS"))
                Statement = @"SELECT 
                    Cast(null as int) AS HEKEFID
                    , Cast(null as int) AS HECUSTOMERID
                    , Cast(null as int) AS HESUPPLIERID
                    , Cast(null as int) AS HEPRIMARYCONTACT
                    , Cast(null as int) AS HEFILLER
                    , Cast(null as varchar(78)) AS HENAME
                    , Cast(null as varchar(38)) AS HEPHONE1
                    , Cast(null as varchar(38)) AS HEPHONE2
                    , Cast(null as varchar(118)) AS HEEMAIL
                    , Cast(null as varchar(78)) AS HELINECOMMENT";
            return Statement;
        }
        /// <summary>
        /// Appends HENAME and HELINECOMMENT after the base entries; the ids, phone and email
        /// columns are not listed.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HENAME");
            Properties.NormalizeColumns.Add("HELINECOMMENT");
        }
    }
}
