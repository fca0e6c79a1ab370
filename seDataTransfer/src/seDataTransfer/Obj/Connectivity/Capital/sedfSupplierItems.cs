/*
 * Builds the query over SMCODES that links items to suppliers with each supplier's own item code,
 * and names the columns to normalize. When SMCODES is missing, the statement is replaced by typed
 * NULLs under the same aliases. The optional smcComment column falls back to ''.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSupplierItems")]
    public class sedfSupplierItems : sedfSupplierItemsBase
    {
        protected override string GetStatement()
        {
            string Statement = @"SELECT
                          smcPos AS HESMCODESID
                        , smcsFileId AS HEITEMID
                        , smcpFileId AS HESUPPLIERID
                        , smcCode AS HESUPLITEMCODE
                        , " + (Db.ExistsInDB("SMCODES", "smcComment") ? "SMCODES.smcComment" : "''") + @" AS HENOFPAID 
                        FROM SMCODES";
            // The full query, including its own ExistsInDB check on smcComment, is built before
            // this table test and is discarded when the table is absent.
            if (!Db.ExistsInDB("SMCODES"))
                Statement = @"SELECT 
                    Cast(null as int) AS HESMCODESID
                    , Cast(null as int) AS HEITEMID
                    , Cast(null as int) AS HESUPPLIERID
                    , Cast(null as varchar(50)) AS HESUPLITEMCODE
                    , Cast(null as varchar(78)) AS HENOFPAID";
            return Statement;
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HESUPLITEMCODE");
            Properties.NormalizeColumns.Add("HELINECOMMENT");
        }
    }
}
