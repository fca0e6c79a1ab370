/*
 * Reads the tax offices referenced by the company's records and maps them to target tax offices by
 * code before the base mapping runs.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfTaxOffices")]
    public class sedfTaxOffices:Entities.sedfTaxOfficesBase
    {
        protected override string GetStatement()
        {
            // Collects tax office IDs from customers, suppliers, the company, branches, account
            // extensions and several unfiltered tables. UNION drops repeated IDs, and the inner
            // join drops IDs with no DOY row. Where an office has NEWDOYID set, the replacement
            // office's ID, code and name are used, so offices A and B both replaced by C yield a
            // single row for C after DISTINCT.
            return "SELECT DISTINCT \r\n                 COALESCE(DOYNEW.CODEID,DOY.CODEID) HEDOYID\r\n                ,COALESCE(DOYNEW.CODE,DOY.CODE) HECODE\r\n                ,COALESCE(DOYNEW.DESCR,DOY.DESCR) HEDOYNAME\r\n                FROM\r\n                (SELECT DOYID FROM CUSTOMER WHERE COMID = @CompanyId\r\n                UNION\r\n                SELECT DOYID FROM SUPPLIER WHERE COMID = @CompanyId\r\n                UNION\r\n                SELECT DOYID FROM COMPANY WHERE CODEID = @CompanyId\r\n                UNION\r\n                SELECT DISTINCT DOYID FROM ACCOUNTEXT WHERE COMID = @CompanyId\r\n                UNION\r\n                SELECT DOYID FROM BRANCH WHERE COMID = @CompanyId\r\n                UNION\r\n                SELECT DOYID FROM DEALERS\r\n                UNION\r\n                SELECT CDOYID FROM CUSTADDRESS\r\n                UNION\r\n                SELECT CDOYID FROM SUPPADDRESS\r\n                UNION\r\n                SELECT DOYID FROM PERSON\r\n                UNION \r\n                SELECT DOYID FROM ACCOUNTEXT\r\n                ) SELDOY \r\n                INNER JOIN DOY ON SELDOY.DOYID=DOY.CODEID\r\n                LEFT JOIN DOY DOYNEW ON DOY.NEWDOYID=DOYNEW.CODEID\r\n                ORDER BY HECODE";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEDOYID", seCaptions.sID);
        }

        /// <summary>
        /// Does nothing without a provider name or entity mapping. Otherwise an unmapped staged
        /// office is matched by code to heTaxOffices and mapped only when exactly one target row
        /// has that code. A code found twice gives a count of 2 and is left unmapped here. MIN
        /// returns the single name of the match.
        /// </summary>
        public override poActionLogger AutoMapEntity()
        {
            poActionLogger result = new poActionLogger();
            if (poSys.IsNull(Properties.ProviderName)||Properties.EntityMapping == null) return result;
            var cmd = new Poseidon.Libs.Base.SqlOM.poSelectQuery(Properties.TableName,"tbl");
            Reeb.SqlOM.FromTerm oldClasses = Reeb.SqlOM.FromTerm.Table("heTaxOffices", "pldata");
            cmd.FromClause.Join(Reeb.SqlOM.JoinType.Inner, cmd.BaseTable, oldClasses , "HECODE", "HECODE");
            cmd.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateIsNull(Reeb.SqlOM.SqlExpression.Field("HEPYLONNAME")));
            cmd.AddColumns(cmd.BaseTable, new string[] {"HEID","HEPYLONNAME"});
            cmd.Columns.Add(new Reeb.SqlOM.SelectColumn("HENAME",oldClasses,"HENAME",Reeb.SqlOM.SqlAggregationFunction.Min));
            cmd.GroupByTerms.Add(new Reeb.SqlOM.GroupByTerm("HEID", cmd.BaseTable));
            cmd.GroupByTerms.Add(new Reeb.SqlOM.GroupByTerm("HEPYLONNAME"));

            cmd.HavingPhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateCompare(Reeb.SqlOM.SqlExpression.Function(Reeb.SqlOM.SqlAggregationFunction.Count,
                Reeb.SqlOM.SqlExpression.Field("heID", cmd.BaseTable)),  cmd.ParameterValue(1), Reeb.SqlOM.CompareOperator.Equal));
            var ds = AppContext.Db.SqlOmExecuteResultSet(cmd);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return result;
            Properties.MappedCount += ds.Tables[0].Rows.Count;

            ds.Tables[0].TableName = Properties.TableName;
            ds.Tables[0].PrimaryKey = new System.Data.DataColumn[] { ds.Tables[0].Columns["heID"] };
            // EndEdit ends any pending edit on the row before the dataset is saved with heID as
            // key.
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                row["HEPYLONNAME"] = row["HENAME"];
                row.EndEdit();
            }
            AppContext.Db.SaveDataSet(ds);
            // The base mapping runs after these rows are saved, and its messages join the result.
            result.Merge(base.AutoMapEntity());
            return result;
        }
    }
}
