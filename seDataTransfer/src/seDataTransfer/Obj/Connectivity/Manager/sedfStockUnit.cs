/*
 * Defines source queries for stock units from TAB22, professions from TAB12 and tax offices from
 * TAB98; the last two are nested inside the stock unit class. The tax office entity also extends
 * automatic mapping. After the base mapping, it joins rows of the migration table to heTaxOffices
 * on HEDOYCODE equal to HECODE, copies HENAME into any empty HEPYLONNAME, and saves the changed
 * rows.
 */
using System;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfStockUnit")]
    public class sedfStockUnit : Entities.sedfStockUnitBase
    {
        protected override String GetStatement()
        {
            // ID feeds both HEMESUNITID and HEMESUNITCODE, so a unit's code equals its identifier.
            return @"SELECT
                ID AS HEMESUNITID,
                ID AS HEMESUNITCODE,
                F1 AS HEMESUNITNAME
                FROM TAB22";
        }

        [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfProfessions")]
        public class sedfProfessions : Entities.sedfProfessionsBase
        {
            protected override String GetStatement()
            {
                return @"SELECT 
                    ID AS HECODE, 
                    F1 AS HENAME
                    FROM TAB12";
            }
        }

        [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfTaxOffices")]
        public class sedfTaxOffices : Entities.sedfTaxOfficesBase
        {
            protected override String GetStatement()
            {
                return @"SELECT
                    ID AS HEDOYCODE,
                    F1 AS HEDOYNAME,
                    F2 AS HEADDRESS,
                    F3 AS HEPHONE,
                    F4 AS HEZIP
                    FROM TAB98";
            }

            /// <summary>
            /// The base mapping runs first and its log is merged in, so that log is returned on
            /// every path, including the early exits.
            /// </summary>
            public override poActionLogger AutoMapEntity()
            {
                poActionLogger actionLog = new poActionLogger();
                actionLog.Merge(base.AutoMapEntity());

                // Without a provider name or an entity mapping there is nothing to fill in, so
                // only the base log is returned.
                if (poSys.IsNull(Properties.ProviderName) || Properties.EntityMapping == null)
                    return actionLog;

                poSelectQuery query = new poSelectQuery(Properties.TableName, "tbl");
                FromTerm plDataTable = FromTerm.Table("heTaxOffices", "pldata");

                // Proceed With Join
                query.FromClause.Join(
                    JoinType.Inner,
                    query.BaseTable,
                    plDataTable,
                    "HEDOYCODE",
                    "HECODE"
                    );

                // Only rows whose HEPYLONNAME is still NULL are selected, so a second run leaves
                // names that are already filled untouched.
                query.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));

                // Add Columns
                query.AddColumns(query.BaseTable, "HEID", "HEPYLONNAME");
                query.AddColumns(plDataTable, "HENAME");

                var ds = AppContext.Db.SqlOmExecuteResultSet(query);

                // A null result, no table, or no rows ends the method before anything is counted
                // or saved.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    return actionLog;

                Properties.MappedCount += ds.Tables[0].Rows.Count;

                ds.Tables[0].TableName = Properties.TableName;
                // A DataColumnCollection lookup falls back to a case-insensitive match, so "heID"
                // finds the HEID column added above.
                ds.Tables[0].PrimaryKey = new System.Data.DataColumn[] { ds.Tables[0].Columns["heID"] };

                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Copies the joined heTaxOffices name into the migration row. For example, a
                    // row with HEDOYCODE 5 takes the HENAME of the heTaxOffices row whose HECODE
                    // is 5.
                    row["HEPYLONNAME"] = row["HENAME"];
                    row.EndEdit();
                }

                AppContext.Db.SaveDataSet(ds);

                return actionLog;
            }
        }
    }
}
