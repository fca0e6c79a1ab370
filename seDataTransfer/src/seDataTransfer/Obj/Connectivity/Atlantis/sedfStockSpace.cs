/*
 * Reads one company's stores with their branch names, then maps unmapped staged stores to
 * warehouses of the current company in the target. AutoResolveChanges joins the staged rows to the
 * staged branch mapping and picks a branch for each store, or the primary branch when none
 * matches. It then adds a warehouse there. Nothing is saved if any branch then exceeds the
 * warehouse limit. After a save without errors, each staged row gets its target name written back,
 * so it is not picked again.
 */
using System.Linq;
using Hercules.Libs.Base;
using Hercules.Libs.Base.Interfaces;
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfStockSpace")]
    public class sedfStockSpace:Entities.sedfStockSpaceBase
    {
        protected override string GetStatement()
        {
            return
                @"SELECT 
                STORE.CODEID HECODE
                ,[STORE].[NAME] HENAME 
                ,BRANCH.[NAME] HEBRANCHNAME 
                FROM STORE
                LEFT JOIN BRANCH ON STORE.BRAID =BRANCH.CODEID AND STORE.COMID = BRANCH.COMID
                WHERE STORE.COMID=@CompanyId";
        }

        /// <summary>
        /// Returns early with no changes when nothing is unmapped or when source codes are to be
        /// kept.
        /// </summary>
        public override poActionLogger AutoResolveChanges()
        {
            poActionLogger result = new poActionLogger();
            // -1 stays on the server, where no limit is read, and the count check below is skipped.
            int maxWrhsCnt = -1;
            if (!AppContext.IsServer)
                maxWrhsCnt = AppContext.GetService<IheFacilities>().GetMaxWarehouses();
            // Reads only staged stores that still have no target name and do have a name of their
            // own. Each carries its branch's target value from the staged branch table as
            // HEBRANCHPYLONNAME, which is null when the branch name matches nothing.
            var qry = new Poseidon.Libs.Base.SqlOM.poSelectQuery("sedfStockSpace", "wrhs");
            Reeb.SqlOM.FromTerm oldClasses = Reeb.SqlOM.FromTerm.Table("sedfCompanyBranches", "brnch");
            qry.FromClause.Join(Reeb.SqlOM.JoinType.Left,qry.BaseTable, oldClasses, "HEBRANCHNAME", "HENAME");
            qry.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateIsNull(Reeb.SqlOM.SqlExpression.Field("HEPYLONNAME",qry.BaseTable)));
            qry.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateIsNotNull(Reeb.SqlOM.SqlExpression.Field("HENAME",qry.BaseTable)));

            qry.AddColumns(qry.BaseTable,new string[]{"*"});
            qry.AddColumn("HEPYLONNAME", oldClasses, "HEBRANCHPYLONNAME");

            var ds = AppContext.Db.SqlOmExecuteResultSet(qry);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return result;
            if (Properties.KeepSourceCode!=null&&Properties.KeepSourceCode==1)
            {
                result.AddWarning(seResources.sMsg0008);
                return result;
            }
            // Loads the current company, with its branches and warehouses, from the Companies
            // object through a path filtered on its ID.
            using (var co = AppContext.CreateObject("Hercules", "Companies"))
            {
                var path = co.InvokeMethod<poDataObjectsGetPath>("GetPath");
                path.Filters.Add(new poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind.Branch, "ID",
                    (object) AppContext.GetService<heSystemParams>().CurrentCompanyID));
                var res = co.InvokeMethod<poDataObjectsStorage>("Get", path).CreateCollection<heCompaniesCollection>(AppContext);
                if (res == null || res.DataObjects.Count == 0) return result;
                var comp = res.DataObjects[0];
                var prBranch = comp.CompanyBranches.Where(p => p.Primary == 1).FirstOrDefault();
                // Constraints stay off for all the additions below.
                res.Logic.DisableConstraints();
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    heCompanyBranchesDataObject branch = null;
                    // The staged branch value is compared with the branch ID. A missing column, a
                    // null, or an ID with no matching branch falls back to the primary branch.
                    if (row.Table.Columns.Contains("HEBRANCHPYLONNAME")&&!poSys.IsNull(row["HEBRANCHPYLONNAME"]))
                    {
                        branch = comp.CompanyBranches.Where(p => p.ID == System.Convert.ToString(row["HEBRANCHPYLONNAME"]))
                            .FirstOrDefault();
                    }

                    if (branch == null)
                        branch = prBranch;

                    var li = branch.CompWarehouses.New();
                    // A branch without top-level warehouses starts at 1; e.g. existing sort
                    // numbers 1..3 give 4.
                    li.SortNumber = (branch.CompWarehouses.Where(p => p.ParentID == null).Select(p => (int?)p.SortNumber).Max() ?? 0) + 1;
                    li.Name = poSys.ConvertToStringOrNull(row["HENAME"]);
                    MappingProperties(li,row);
                    branch.CompWarehouses.Add(li);
                    // Marks the staged row as mapped. The change reaches the database only through
                    // the SaveDataSet call after a save without errors.
                    row["HEPYLONNAME"] = row["HENAME"];
                }
                // The limit applies to each branch after all additions. A single branch over it
                // returns two warnings, and neither the company nor the staged rows are saved.
                foreach (heCompanyBranchesDataObject branch in res[0].CompanyBranches)
                {
                    if(maxWrhsCnt>=0&&branch.CompWarehouses.Count()>maxWrhsCnt)
                    {
                        result.AddWarning(string.Format(seResources.sMsg0006, maxWrhsCnt));
                        result.AddWarning(string.Format(seResources.sMsg0007, maxWrhsCnt));
                        return result;
                    }
                }
                var savePath = AppContext.CallObjectMethod<poDataObjectsSavePath>("Hercules", "Companies",
                    "SavePath");
                try
                {
                    result.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules", "Companies", "Save",
                        res.Storage, savePath));
                    if (!result.HasErrors())
                    {
                        Properties.MappedCount += ds.Tables[0].Rows.Count;
                        ds.Tables[0].TableName = Properties.TableName;
                        // heID is set as key so the changed rows can be matched when the dataset
                        // is saved.
                        ds.Tables[0].PrimaryKey = new System.Data.DataColumn[] { ds.Tables[0].Columns["heID"] };
                        AppContext.Db.SaveDataSet(ds);
                    }
                }
                catch (System.Exception exc)
                {
                    // An exception from either save becomes errors in the returned result rather
                    // than propagating.
                    result.Merge(poActionLogger.GetFromException(exc));
                }
            }
            return result;
        }
    }
}
