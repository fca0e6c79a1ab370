/*
 * Configures the StockSpace transfer entity and, in AutoResolveChanges, turns staged warehouse
 * rows that are not mapped yet into Hercules warehouses. Init sets the provider, forced mapping
 * and filtering, and SetColumnCaptions labels the staging columns. AutoResolveChanges reads the
 * unmapped rows from sedfStockSpace and loads the current company. It adds one warehouse per row
 * to the matching or primary branch and checks the warehouse limit before saving the company. Only
 * after a save without errors does it write the mapping back to the staging table.
 */
using Hercules.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects.Companies;
using Hercules.Obj.STH.DataObjects.DataRecords;
using Hercules.Obj.STH.DataObjects.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Hercules.Libs.Base;
using Hercules.Libs.Base.Interfaces;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db;
using Poseidon.Libs.Local;
using Poseidon.Libs.Web;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Base class to work with the <see cref="sedfStockSpaceDataObject"/> data object.
    /// </summary>
    public class sedfStockSpaceBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'StockSpace' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            Properties.Name = "StockSpace";
            Properties.Description = seResources.sWarehouses;
            Properties.InitProvider("Hercules;heCompWarehouses;withall");
            // Clears the auto-code entity and turns on automatic difference resolution, so
            // AutoResolveChanges below is the path that creates missing warehouses.
            Properties.AutoCodeEntity = null;
            Properties.ResolveDifferences = 1;
            Properties.ExecOrder = 86;
            Properties.MapMode = MappingMode.Force;
            Properties.IsFiltered = true;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            var cap = new Dictionary<string, string>
            {
                { "HEWAREHOUSEID", seCaptions.sID },
                { "HENAME", seCaptions.sName },
                { "HECODE", seCaptions.sCode },
                { "HEWAREHOUSETYPE", seCaptions.sType },
                { "HEBLOCKPURCHASES", seCaptions.sBlockPurchases },
                { "HEBLOCKSALES", seCaptions.sBlockSales },
                { "HEACTIVE", seCaptions.sActive },
                { "HEIMPLOTSN", seCaptions.sImpLotSN },
                { "HEIMPINVATTR", seCaptions.sImpInvAttr },
                { "HEEXPLOTSN", seCaptions.sExpLotSN },
                { "HEEXPINVATTR", seCaptions.sExpInvAttr },
                { "HECOMPANYBRANCHID", seCaptions.sCompBranchID },
                { "HECOMPBRANCHNAME", seCaptions.sCompBranchName },
                { "HEPYLONDESCR", seCaptions.sPylonDescr },
                { "BRAID", seCaptions.sBranchID },
                { "BRANCHCODE", seCaptions.sBranchCode },
                { "HEBRANCHNAME", seCaptions.sBranchName }
            };
            Properties.Captions = cap;
        }

        /// <summary>
        /// Automatically resolves differences in StockSpace entities by creating new records in Hercules.<br/>
        /// Records not mapped yet are created as warehouses of the matching company branch, or of the primary branch when none matches.
        /// </summary>
        /// <returns>An action logger with possible warnings or errors.</returns>
        /// <exception cref="Exception">Thrown when the resolution process fails.</exception>
        public override poActionLogger AutoResolveChanges()
        {
            poActionLogger resLog = new poActionLogger();
            // A value of -1 means no limit, so the per-branch check further down is skipped
            // whenever the code runs on the server.
            int maxWarehouses = -1;
            if (!AppContext.IsServer)
            {
                maxWarehouses = AppContext.GetService<IheFacilities>().GetMaxWarehouses();
            }

            poSelectQuery ts = new poSelectQuery("sedfStockSpace", "wrhs");
            var brTable = FromTerm.Table("sedfCompanyBranches","brnch");

            // A left join keeps warehouse rows that have no staged branch; for those,
            // HEBRANCHPYLONNAME comes back null and the row falls back to the primary branch.
            ts.FromClause.Join(JoinType.Left, ts.BaseTable, brTable, "HECOMPANYBRANCHID", "HECOMPANYBRANCHESID");

            // A null HEPYLONNAME marks a row as not linked yet, and rows without HENAME are
            // skipped because the new warehouse takes its name from it.
            ts.WherePhrase.Terms.Add(
                WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME", ts.BaseTable)));
            ts.WherePhrase.Terms.Add(
                WhereTerm.CreateIsNotNull(SqlExpression.Field("HENAME", ts.BaseTable)));


            ts.AddColumns(ts.BaseTable, "*");
            // The branch's own HEPYLONNAME is aliased to HEBRANCHPYLONNAME so it does not clash
            // with the warehouse column of the same name.
            ts.AddColumn("HEPYLONNAME", brTable, "HEBRANCHPYLONNAME");

            var ds = AppContext.Db.SqlOmExecuteResultSet(ts);
            if (ds == null || (ds.Tables.Count == 0) || (ds.Tables[0].Rows.Count == 0))
            {
                return resLog;
            }

            // With KeepSourceCode set to 1, nothing is created; the method returns only a warning.
            if (Properties.KeepSourceCode == 1)
            {
                resLog.AddWarning(seResources.sMsg0008);
                return resLog;
            }


            using (var so = AppContext.CreateObject("Hercules", "Companies"))
            {
                // The company path is filtered to the current company ID, so only that company's
                // branches can receive warehouses.
                var fltMaster = so.InvokeMethod<poDataObjectsGetPath>("GetPath");
                fltMaster.Filters.Add(new poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind.Equals,
                    "ID", AppContext.GetService<heSystemParams>().CurrentCompanyID));
                var cmps = so.InvokeMethod<poDataObjectsStorage>("Get", fltMaster).CreateCollection<heCompaniesCollection>(AppContext);
                if ((cmps == null) || (cmps.DataObjects.Count == 0))
                {
                    return resLog;
                }
                var  cmpDO = cmps.DataObjects[0];
                var primaryBranchDO = cmpDO.CompanyBranches.Where(p => p.Primary == 1).FirstOrDefault();
                cmps.Logic.DisableConstraints();
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    heCompanyBranchesDataObject? targetBranch = null;
                    if (rw.Table.Columns.Contains("HEBRANCHPYLONNAME") && !poSys.IsNull(rw["HEBRANCHPYLONNAME"])) {
                        // The staged branch's HEPYLONNAME is compared with the Hercules branch ID
                        // to find the target branch.
                        targetBranch = cmpDO.CompanyBranches.Where(p => p.ID == Convert.ToString(rw["HEBRANCHPYLONNAME"])).FirstOrDefault();
                    }
                    
                    if (targetBranch == null) {
                        targetBranch = primaryBranchDO;
                    }

                    var wrhDO = targetBranch.CompWarehouses.New();
                    // The new sort number is the highest SortNumber among top-level warehouses of
                    // that branch plus one. For example, existing 1, 2 and 5 give 6, and a branch
                    // with none gives 1.
                    wrhDO.SortNumber = ((targetBranch.CompWarehouses.Where(p => p.ParentID == null).Select(p => (int?)p.SortNumber).Max() ?? 0) + 1);
                    wrhDO.Name = poSys.ConvertToStringOrNull(rw["HENAME"]);
                    MappingProperties(wrhDO, rw);
                    targetBranch.CompWarehouses.Add(wrhDO);
                    // Marks the staging row as mapped; this reaches the database only through
                    // SaveDataSet after a successful save.
                    rw["HEPYLONNAME"] = rw["HENAME"];
                }
                foreach (var br in cmps[0].CompanyBranches)
                {
                    // The limit is checked after all warehouses are added. With a limit of 10, a
                    // branch holding 11 produces two warnings and a return before anything is
                    // saved.
                    if (maxWarehouses != -1 && br.CompWarehouses.Count() > maxWarehouses)
                    {
                        resLog.AddWarning(string.Format(seResources.sMsg0006, maxWarehouses));
                        resLog.AddWarning(string.Format(seResources.sMsg0007, maxWarehouses));
                        return resLog;
                    }
                }
                var sp = AppContext.CallObjectMethod<poDataObjectsSavePath>("Hercules", "Companies", "SavePath");
                try
                {
                    resLog.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules", "Companies","Save", cmps.Storage, sp));
                    if (!resLog.HasErrors())
                    {
                        // MappedCount grows by every row read, because each row received a
                        // warehouse above.
                        Properties.MappedCount += (int)ds.Tables[0].Rows.Count;
                        ds.Tables[0].TableName = Properties.TableName;
                        // The table is renamed to the entity's table and keyed on heID so that
                        // SaveDataSet can write the updated HEPYLONNAME values back to the staged
                        // rows.
                        ds.Tables[0].PrimaryKey = [ds.Tables[0].Columns["heID"]];
                        AppContext.Db.SaveDataSet(ds);
                    }
                }
                catch (Exception ex)
                {
                    // Failures during the save are returned as logger entries rather than
                    // rethrown, and the staging table is then left unchanged.
                    resLog.Merge(poActionLogger.GetFromException(ex));
                }
            }


            return resLog;
        }

    }
}
