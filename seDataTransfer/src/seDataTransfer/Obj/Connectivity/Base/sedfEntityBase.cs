using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Control;
using seDataTransfer.Obj.Connectivity.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfEntityBase : IpoAppContextInit
    {
        private IpoAppContext _appContext;                      // Context application
        private sedfEntityProperties? _Properties;              // Επεξεργαστικά χαρακτηριστικά οντότητας
        private IsedfDbOptions? _Db;                            // Πληροφορίες του συστήματος στο οποίο ανήκει η οντότητα
        private ImportMode? _ImpMode;                           // Exist - overwrite - Merge nodes
        private MappingMode? _MapMode = null;                   // Free - Auto - Fill

        protected IpoAppContext AppContext 
        { 
            get => _appContext; 
            private set => _appContext = value; 
        }

        /// <summary>
        /// Possible perform options of entity
        /// </summary>
        public sedfEntityProperties Properties 
        { 
            get => _Properties!; 
            set => _Properties = value; 
        }
        /// <summary>
        /// Connectivity database info
        /// </summary>
        public IsedfDbOptions? Db 
        { 
            get => _Db; 
            set => _Db = value; 
        }
        /// <summary>
        /// Import Entity Mode
        /// </summary>
        public ImportMode? ImpMode 
        { 
            get => _ImpMode; 
            set => _ImpMode = value; 
        }
        /// <summary>
        /// Map Entity Mode
        /// </summary>
        public MappingMode? MapMode 
        { 
            get => _MapMode; 
            set => _MapMode = value; 
        }

        /// <summary>
        /// Errors of a check: each row AutoPerformCheck counts is one
        /// </summary>
        public int NumErrors => Properties.RowCount;

        void IpoAppContextInit.Init(IpoAppContext appContext)
        {
            AppContext = appContext;
            InitProperties();
        }

        /// <summary>
        /// Creation database's info with the right object which have defined
        /// </summary>
        /// <param name="setup">
        /// Connection information for the database
        /// which you could find the information you need for mapping data
        /// </param>
        public void Create(sedfSystemSetup setup)
        {
            // A system type not listed here leaves Db unchanged.
            switch (setup.SystemType)
            {
                case sedfSystemType.Capital:
                    Db = new Capital.sedfCapitalOptions() { SystemSetup = setup };
                    break;
                case sedfSystemType.Manager:
                    Db = new Manager.sedfManagerOptions() { SystemSetup = setup };
                    break;
                case sedfSystemType.Business:
                    Db = new Business.sedfBusinessOptions() { SystemSetup = setup };
                    break;
                case sedfSystemType.Atlantis:
                    Db = new Atlantis.sedfAtlantisOptions() { SystemSetup = setup };
                    break;
                case sedfSystemType.WinEra:
                    Db = new WinEra.sedfWinEraOptions() { SystemSetup = setup };
                    break;
                case sedfSystemType.Control:
                    Db = new sedfControlOptions() { SystemSetup = setup };
                    break;
            }
        }

        /// <summary>
        /// Statement that will be exetuted and return result
        /// </summary>
        protected string SqlStmnt
        {
            get
            {
                // The statement is built once and cached. If GetStatement returns null, it is
                // called again on every access.
                _SqlStmnt = _SqlStmnt ?? GetStatement();
                return _SqlStmnt;
            }
        }
        private string? _SqlStmnt = null;

        /// <summary>
        /// Will use by SqlStmnt just once
        /// </summary>
        /// <returns>string SQL statement</returns>
        protected virtual string GetStatement() => null;

        /// <summary>
        /// Returns the related custom error message of the translated row
        /// </summary>
        /// <returns>string</returns>
        protected virtual string GetCustomErrorCore(DataRow row) => null;

        public string GetCustomError(DataRow row)
        {
            return GetCustomErrorCore(row);
        }

        /// <summary>
        /// Get dataset filled with entity on the database with connection
        /// </summary>
        public DataSet GetResultSet() => Db.ExecuteResultSet(SqlStmnt);

        /// <summary>
        /// Gets the query schema as an empty DataTable with columns from the query result.
        /// </summary>
        /// <returns>DataTable with columns from the query, or null if database is unavailable.</returns>
        public DataTable? GetQuerySchema() => Db.GetSchemaFromQuery(SqlStmnt);



        #region Methods of utility entity
        /// <summary>
        /// Mapping log with analyzed values for user understanding
        /// </summary>
        /// <returns></returns>
        public virtual poActionLogger AutoMapEntity()
        {
            poActionLogger logger = new();
            var domains = Properties.Domains;
            // When no domains are configured, ProviderName is used as one unfiltered domain. When
            // both are missing, nothing is mapped.
            if (poSys.IsNull(Properties.Domains) || Properties.Domains.Count == 0)
            {
                if (poSys.IsNull(Properties.ProviderName) == false)
                {
                    domains = new();
                    domains.Add(-1, Properties.ProviderName);
                }
            }
            // Mapping needs EntityMapping, whose first item is the source column and whose second
            // is the target lookup column.
            if (domains == null || domains.Count == 0 || Properties.EntityMapping == null)
            {
                return logger;
            }
            // A key of -1 marks the single entry built from ProviderName. Because the domain
            // filter needs a key of zero or more, that entry always reads the whole source table.
            foreach (var domain in domains)
            {
                if(poSys.IsNull(domain.Value) == false)
                {
                    var subQuery = poDbTableLookUpArray.GetQuery(AppContext, domain.Value);
                    // The lookup query is used as a subquery, which does not allow ORDER BY.
                    subQuery.OrderByTerms.Clear();                                          // subQuery's not supported orderby including
                    var mainQuery = new poSelectQuery(Properties.TableName, "tbl");      // source table
                    // The subquery's parameters are carried into the outer query so that its
                    // placeholders stay bound.
                    mainQuery.Args.AddRange(subQuery.Args);
                    var subFrom = FromTerm.SubQuery(subQuery, "plData");

                    mainQuery.FromClause.Join(JoinType.Inner, mainQuery.BaseTable, subFrom, 
                                                                 Properties.EntityMapping!.Item1, 
                                                                 Properties.EntityMapping!.Item2);

                    if(poSys.IsNull(Properties.DomainColumn) == false && domain.Key >= 0)               // φιλτράρισμα στο source πίνακα με βάση το domain group filter
                    {
                        mainQuery.WherePhrase.Terms.Add(
                            WhereTerm.CreateCompare(SqlExpression.Field(Properties.DomainColumn,        // πεδίο domain group 
                                                                        mainQuery.BaseTable),
                                                                        SqlExpression.Number(domain.Key),
                                                                        CompareOperator.Equal));
                    }

                    // With StorePylonID set, the target ID is written into HEPYLONNAME. Otherwise
                    // the target's mapped value itself is written.
                    var mapColumn = (Properties.StorePylonID ? "HEID" : Properties.EntityMapping.Item2); // στηλη που θα γινει map στο pylon

                    

                    mainQuery.AddColumns(subFrom, new string[] { $"{mapColumn};MAPVALUE" });                // στηλη pylon που θα γινει map και στηλη τιμής που θα γινει map
                    mainQuery.AddColumns(mainQuery.BaseTable, new string[] { "HEID", "HEPYLONNAME", "HEMAPTYPE" }); // ενημέρωση στηλών του πίνακα pylon
                    mainQuery.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));    // που δέν έχουν δωθεί τιμές
                    mainQuery.GroupByTerms.Add(new GroupByTerm("HEID", mainQuery.BaseTable));
                    mainQuery.GroupByTerms.Add(new GroupByTerm("HEPYLONNAME"));
                    mainQuery.GroupByTerms.Add(new GroupByTerm("HEMAPTYPE"));
                    mainQuery.GroupByTerms.Add(new GroupByTerm(mapColumn, subFrom));
                    // The HAVING count of one, with the removal below of source rows returned more
                    // than once, keeps only source rows that match exactly one target value, so no
                    // row is auto-mapped when the choice is ambiguous.
                    mainQuery.HavingPhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Function(SqlAggregationFunction.Count, SqlExpression.Field("heID", mainQuery.BaseTable)), mainQuery.ParameterValue(1), CompareOperator.Equal)); // που αντιστοιχούν σε ένα pylon name μόνο

                    var dsResult = AppContext.Db.SqlOmExecuteResultSet(mainQuery);

                    if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                    {
                        foreach (var dupRow in dsResult.Tables[0].AsEnumerable().GroupBy(r => Convert.ToString(r["heID"])).Where(g => g.Count() > 1).SelectMany(g => g).ToList())
                        {
                            dsResult.Tables[0].Rows.Remove(dupRow);
                        }
                        // update datasource for row count
                        Properties.MappedCount += dsResult.Tables[0].Rows.Count;
                        // SaveDataSet writes rows back by table name and primary key. Without
                        // these two settings the result table, named after the query, could not be
                        // matched to the source table rows.
                        dsResult.Tables[0].TableName = Properties.TableName;
                        dsResult.Tables[0].PrimaryKey = new DataColumn[] { dsResult.Tables[0].Columns["heID"] };
                        // update pylon name column with map value
                        foreach (DataRow row in dsResult.Tables[0].Rows)
                        {
                            row["HEPYLONNAME"] = row["MAPVALUE"];
                            // A value of 1 marks the row as auto mapped by direct match. This is
                            // separate from thesaurus matches, which use 2 and 3.
                            row["HEMAPTYPE"] = 1; // auto mapped
                        }

                        AppContext.Db.SaveDataSet(dsResult);    // save pylon name
                    }
                    // Thesaurus matching runs after the direct match. It only touches rows whose
                    // HEPYLONNAME is still null, so rows mapped above are not overwritten. Both
                    // directions are tried: source-to-target names and target-to-source names.
                    MapByThesaurus(domain, false); // potential mapping that needds auto or manual decision
                    MapByThesaurus(domain, true);  // potential mapping that needds auto or manual decision
                }
            }

            return logger;
        }
        private void MapByThesaurus(KeyValuePair<int, string> domain, bool bReverse = false)
        {
            
            var subQuery = poDbTableLookUpArray.GetQuery(AppContext, domain.Value);
            subQuery.OrderByTerms.Clear();                                          // subQuery's not supported orderby including
            var mainQuery = new poSelectQuery(Properties.TableName, "tbl");      // source table
            mainQuery.Args.AddRange(subQuery.Args);
            var subFrom = FromTerm.SubQuery(subQuery, "plData");
            var fromAlias = FromTerm.Table("SEDFTHESAURUS", "thes");
            // Reverse mode swaps which thesaurus column is joined to the source value and which
            // one is joined to the target lookup.
            if(bReverse)
            {
                mainQuery.FromClause.Join(JoinType.Inner, mainQuery.BaseTable, fromAlias, 
                                                            Properties.EntityMapping!.Item1,
                                                            "heTargetName");
                mainQuery.FromClause.Join(JoinType.Inner, fromAlias, subFrom,
                                                            "heSourceName",
                                                            Properties.EntityMapping!.Item2);
            } else
            {
                mainQuery.FromClause.Join(JoinType.Inner, mainQuery.BaseTable, fromAlias,
                                                            Properties.EntityMapping!.Item1,
                                                            "heSourceName");
                mainQuery.FromClause.Join(JoinType.Inner, fromAlias, subFrom,
                                                            "heTargetName",
                                                            Properties.EntityMapping!.Item2);
            }
            mainQuery.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("hePylonName", mainQuery.BaseTable)));   // που δέν έχουν δωθεί τιμές

            if (poSys.IsNull(Properties.DomainColumn) == false && domain.Key >= 0)               // φιλτράρισμα στο source πίνακα με βάση το domain group filter
            {
                mainQuery.WherePhrase.Terms.Add(
                    WhereTerm.CreateCompare(SqlExpression.Field(Properties.DomainColumn,        // πεδίο domain group 
                                                                mainQuery.BaseTable),
                                                                SqlExpression.Number(domain.Key),
                                                                CompareOperator.Equal));
            }

            var mapColumn = (Properties.StorePylonID ? "HEID" : Properties.EntityMapping.Item2); // στηλη που θα γινει map στο pylon

            mainQuery.AddColumns(subFrom, new string[] { $"{mapColumn};MAPVALUE" });                // στηλη pylon που θα γινει map και στηλη τιμής που θα γινει map
            mainQuery.AddColumns(mainQuery.BaseTable, new string[] { "HEID", "HEPYLONNAME" });       // ενημέρωση στηλών του πίνακα pylon

            var dsResult = AppContext.Db.SqlOmExecuteResultSet(mainQuery);
            if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
            {
                var dtResult = dsResult.Tables[0];
                // Rows are grouped per source heID, so each source row gets one update and adds
                // one to MappedCount, however many candidates it has.
                var update = System.Linq.Enumerable.GroupBy(dtResult.AsEnumerable(), p => p.Field<string>("heID")).
                    Select(p => new { Id = p.Key, Data = p });
                foreach (var em in update)
                {
                    poUpdateQuery updateQuery = new poUpdateQuery(Properties.TableName);
                    updateQuery.Terms.Add(new UpdateTerm("HEPYLONNAME", updateQuery.ParameterValue(System.Linq.Enumerable.FirstOrDefault(em.Data)?.Field<string>("MAPVALUE"))));
                    // HEMAPTYPE 2 means exactly one thesaurus candidate was found. HEMAPTYPE 3
                    // means several were found, and the first one returned is stored and left for
                    // a decision. For example, three rows for the same heID give type 3 with the
                    // first MAPVALUE.
                    updateQuery.Terms.Add(new UpdateTerm("HEMAPTYPE", updateQuery.ParameterValue(System.Linq.Enumerable.Count(em.Data) == 1 ? 2 : 3)));
                    updateQuery.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), updateQuery.ParameterValue(em.Id), CompareOperator.Equal));
                    AppContext.Db.SqlOmExecuteNonQuery(updateQuery);
                    Properties.MappedCount += 1;
                }
            }
        }

        public virtual void InitEntityOptions()
        {

        }

        /// <summary>
        /// Formatting columns captions in datagrid
        /// </summary>
        protected void ColumnFormatting()
        {
            SetColumnCaptions();
            SetNormalizedColumns();
        }

        /// <summary>
        /// Resolving difference by entity
        /// </summary>
        /// <returns></returns>
        public virtual poActionLogger AutoResolveChanges()
        {
            poActionLogger logger = new();

            // A ResolveDifferences value of zero turns off creating or resolving target objects
            // for this entity.
            if (Properties.ResolveDifferences == 0)
            {
                return logger;
            }
            string[]? providerName = null;
            if (poSys.IsNull(Properties.ProviderName) == false)
            {
                // ProviderName is read as two parts separated by ';'. Both indexes 0 and 1 are
                // used below, so a value with one part cannot be resolved here.
                providerName = Properties.ProviderName!.Split(';');
            }
            else if (poSys.IsNull(Properties.Domains) == false 
                     && Properties.Domains.Count > 0)
            {
                providerName = Properties.Domains.FirstOrDefault().Value.Split(';');
            }
            if (poSys.IsNull(providerName)) return logger;

            var moveDataQuery = new poSelectQuery(Properties.TableName, "tbl");
            // Only rows that are still unmapped after the mapping steps are resolved.
            moveDataQuery.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));
            moveDataQuery.AddColumns(moveDataQuery.BaseTable, new string[] { "*" });

            var moveDs = AppContext.Db.SqlOmExecuteResultSet(moveDataQuery);
            if (moveDs == null || moveDs.Tables.Count == 0 || moveDs.Tables[0].Rows.Count == 0)
            {
                return logger;
            }
            var singulated = AppContext.GetService<IpoDbSchemaFactory>().GetDbTable(providerName[0], providerName[1]);
            if(poSys.IsNull(singulated))
            { 
                return logger;
            }
            // field's pyCode should contain the string and by majority choose the code of provider
            using var oMainModule = AppContext.CreateObject("Hercules", providerName[1].Substring(2, providerName[1].Length - 2));
            var path = oMainModule.InvokeMethod<poDataObjectsGetPath>("GetPath");
            oMainModule.InvokeMethod<poDataObjectsStorage>("Get", path);
            var po = oMainModule.InvokeMethod<poDataObjectsStorage>("Get", path).CreateCollection(AppContext);
            // Constraints are turned off while new objects are added to the collection in bulk,
            // before the single Save call.
            po.Logic.DisableConstraints();
            var isTreeInstance = (Properties is sedfTreesProperties);
            poDataObjectsSavePath savePath = default;
            // For tree entities only root rows, those with a null HEPARENTID, are walked here.
            // Their children are reached through MapTreeChildren.
            using var dtEnumerator = moveDs.Tables[0].AsEnumerable().Where(x => isTreeInstance == false || poSys.IsNull(x.Field<int?>("HEPARENTID"))).Select(x => x).ToList().GetEnumerator();
            while (dtEnumerator.MoveNext())
            {
                // Target object properties carry the column name without its two-letter HE or PO
                // prefix. For example, a column HECODE is looked up as CODE.
                var colPylonName = Properties.EntityMapping.Item2.StartsWith("HE") ||
                                   Properties.EntityMapping.Item2.StartsWith("PO") ? Properties.EntityMapping.Item2.Substring(2) : Properties.EntityMapping.Item2;
                // An existing target object whose value equals the source value is reused. Only
                // when none is found is a new object created.
                var optPo = po.DataObjects.Where(p => p.GetValue<string>(colPylonName) == poSys.ConvertToStringOrNull(dtEnumerator.Current[Properties.EntityMapping.Item1])).FirstOrDefault();
                if(poSys.IsNull(optPo) == false)
                {
                    // The row is updated in memory and saved with the dataset after the objects
                    // are saved.
                    dtEnumerator.Current["HEPYLONNAME"] = Properties.StorePylonID ? optPo.GetValue("ID") : dtEnumerator.Current[Properties.EntityMapping.Item1];
                } else
                {
                    optPo = po.BaseNew();
                    dtEnumerator.Current["HEPYLONNAME"] = Properties.StorePylonID ? optPo.GetValue("ID") : dtEnumerator.Current[Properties.EntityMapping.Item1];
                    MappingProperties(optPo, dtEnumerator.Current);
                    po.BaseAdd(optPo);
                }
                if(isTreeInstance)
                {
                    // The object's ID becomes PARENTID for the children. Children are found where
                    // HEPARENTID equals this row's HETREESID.
                    MapTreeChildren(moveDs, po, Convert.ToString(optPo.GetValue("ID"))!, Convert.ToInt32(dtEnumerator.Current["HETREESID"])!);
                }
            }
            savePath = AppContext.CallObjectMethod<poDataObjectsSavePath>("Hercules", providerName[1].Substring(2, providerName[1].Length - 2), "SavePath");
            try
            {
                logger.Merge(
                AppContext.CallObjectMethod<poActionLogger>("Hercules", providerName[1].Substring(2, providerName[1].Length - 2), "Save", po.Storage, savePath));
                if (logger.HasErrors() == false)
                {
                    // Every remaining row counts as mapped only after Save reports no errors. If
                    // Save fails, the source table is left unsaved, and exceptions are merged into
                    // the log instead of being thrown.
                    Properties.MappedCount = Properties.RowCount;
                    moveDs.Tables[0].TableName = Properties.TableName;
                    moveDs.Tables[0].PrimaryKey = new DataColumn[] { moveDs.Tables[0].Columns["heID"] };
                    AppContext.Db.SaveDataSet(moveDs);
                }
            }
            catch (Exception ex)
            {
                logger.Merge(poActionLogger.CreateFromException(ex));
            }
            return logger;
        }

        private void MapTreeChildren(DataSet moveDs, poDataObjectsCollection optCol, string parentID, int ctrl)
        {
            // A child belongs to the current node when its HEPARENTID equals the parent row's
            // HETREESID. Recursion continues below each child.
            using var dtEnumerator = moveDs.Tables[0].AsEnumerable().Where(x => !poSys.IsNull(x.Field<int?>("HEPARENTID")) && x.Field<int?>("HEPARENTID").Equals(Convert.ToInt32(ctrl))).ToList().GetEnumerator();
            while (dtEnumerator.MoveNext())
            {
                // The two-letter prefix is always dropped here, whether the column starts with HE
                // or PO or not.
                var optPo = optCol.DataObjects.Where(p => p.GetValue<string>(Properties.EntityMapping!.Item2.Substring(2)) == poSys.ConvertToStringOrNull(dtEnumerator.Current[Properties.EntityMapping.Item1])).FirstOrDefault();
                if (poSys.IsNull(optPo) == false)
                {
                    dtEnumerator.Current["HEPYLONNAME"] = Properties.StorePylonID ? optPo.GetValue("ID") : dtEnumerator.Current[Properties.EntityMapping.Item1];
                }
                else
                {
                    optPo = optCol.BaseNew();
                    dtEnumerator.Current["HEPYLONNAME"] = Properties.StorePylonID ? optPo.GetValue("ID") : dtEnumerator.Current[Properties.EntityMapping.Item1];
                    optPo.SetValue("PARENTID", parentID!);
                    MappingProperties(optPo, dtEnumerator.Current);
                    optCol.BaseAdd(optPo);
                }
                var nTreeID = Convert.ToInt32(dtEnumerator.Current["HETREESID"]);
                MapTreeChildren(moveDs, optCol, Convert.ToString(optPo.GetValue("ID"))!, nTreeID);
            }
        }

        /// <summary>
        /// Overriding method for custom mapping
        /// </summary>
        /// <param name="dtobejct">Object that we use for mapping</param>
        /// <param name="row">DataSource row</param>
        protected virtual void MappingProperties(poDataObject dtobejct, DataRow row)
        {

        }

        /// <summary>
        /// Initializing properties of object
        /// </summary>
        protected virtual void InitProperties()
        {

        }

        /// <summary>
        /// Caption name of columns that we want to appear in datagrid
        /// </summary>
        protected virtual void SetColumnCaptions()
        {

        }
        /// <summary>
        /// Columns that will be normalized
        /// e.g. Code string -> "CODE"
        /// </summary>
        protected virtual void SetNormalizedColumns()
        {

        }

        /// <summary>
        /// The usual entity check that user #Procedure: GetStatement()
        /// </summary>
        /// <returns>Evaluating check-in of property returned row count from the executed dataset</returns>
        public virtual poActionLogger AutoPerformCheck()
        {
            poActionLogger logger = new();
            // Resultset
            DataSet dset = GetResultSet();
            // If the result has no tables, RowCount keeps its previous value.
            if (dset.Tables.Count > 0)
            {
                if (dset.Tables[0].Rows.Count > 0)
                {
                    // Each row returned by a pre-check query is a failing row. It is logged with
                    // the error kind of the pre-check properties, so this method expects
                    // Properties to be a sedfPrecheckProperties.
                    Properties.RowCount = dset.Tables[0].Rows.Count;
                    foreach (DataRow row in dset.Tables[0].Rows)
                    {
                        logger.Add(new poActionLoggerItem()
                        {
                            Message = GetCustomError(row),
                            Kind = (Properties as sedfPrecheckProperties)!.ErrorKind,
                            Singature = Properties.Description
                        });
                    }
                }
                else
                {
                    Properties.RowCount = 0;
                }
            }
            return logger;
        }
        #endregion
    }

    /// <summary>
    /// Η βασική οντότητα
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class sedfEntityBase<T> : sedfEntityBase
        where T : sedfEntityProperties
    {
        /// <summary>
        /// Typed possible perform options of entity
        /// </summary>
        public new T Properties
        {
            // The result is null if the stored base properties are not of type T.
            get => base.Properties as T;
            set => base.Properties = value;
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// The order matters here. Properties must exist before Init, InitEntityOptions and the
        /// column formatting run, because overrides of those read it.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();
            Properties = poSys.Create<T>(typeof(T), AppContext);
            Init();
            InitEntityOptions();  // Initializing entity options (per entity construction)
            ColumnFormatting();  // Initialize caption columns
        }
    }
}
