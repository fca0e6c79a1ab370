/*
 * Loads data from an external source system into staging tables and then into the target tables,
 * through client, server and client-server object methods that call each other by name via
 * CallObjectProxyMethod. The import path picks the registered migration entities for the chosen
 * system type and drops each entity's staging table. It then recreates and bulk-fills each table
 * from the entity's result set, and lets the entity auto-map and optionally auto-resolve
 * differences, reporting progress and log lines to the host form. Document-series staging tables
 * carry a serialized snapshot of series numbering settings: cFillSnapshot writes it,
 * cConvertSeriesToHandWriten clears the live settings, and dropping the staging table writes them
 * back and rebuilds series numbers. The remaining methods manage sedfProcesses run records, the
 * source-to-target thesaurus, app-import lists, custom report SQL and uninstalling the add-in.
 */
using System;
using System.Data;
using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects.Miscellaneous;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.DataOutcome;
using Poseidon.Libs.Base.DataObjects.Base;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.Schema.SchemaObjects;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Config;
using Poseidon.Libs.Db.Interfaces;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Helpers;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Poseidon.Libs.Client.Helpers;
using Poseidon.Libs.Base.Config;
using Poseidon.Libs.Base.DataCenter;
using Poseidon.Libs.Base.DataCenter.Config;

namespace seDataTransfer.Obj.Connectivity
{
    /// <summary>
    /// The same application and object names appear in the proxy calls below, which reach this
    /// class's server methods by method name.
    /// </summary>
    [poSchemaObject("Hercules", "sedfDataTransfer")]
    public class sedfDataTransfer : poObject
    {
        /// <summary>
        /// Imports the setup group, entities whose Properties.BaseEntity is true, returning their
        /// properties as sedfArrayProperties.
        /// </summary>
        [poObjectMethod("cCreateImportArrayTables", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfArrayProperties> cCreateImportArrayTables(sedfSystemSetup setup, IpoForm host, Dictionary<string, object> args)
        {
            return cCreateImportTablesBase<sedfArrayProperties>(setup, true, host, args);
        }

        /// <summary>
        /// Imports the other group, entities whose Properties.BaseEntity is false, returning their
        /// properties as sedfMasterProperties.
        /// </summary>
        [poObjectMethod("cCreateImportMasterTables", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfMasterProperties> cCreateImportMasterTables(sedfSystemSetup setup, IpoForm host, Dictionary<string, object> args)
        {
            return cCreateImportTablesBase<sedfMasterProperties>(setup, false, host, args);
        }

        /// <summary>
        /// Resolves changes for one entity. The entity is looked up first by its registered name
        /// "&lt;SystemType&gt;.&lt;name&gt;", then by staging table name among entities of that
        /// system type. An unknown name returns an empty logger.
        /// </summary>
        [poObjectMethod("csAutoResolveChanges", poObjectMethodKind.ClientServer, false)]
        protected poActionLogger csAutoResolveChanges(sedfSystemType setup, string name)
        {
            var res = new poActionLogger();
            // The details form passes the entity's staging table name, not its registered name.
            var item = poSchemaManager.Instance.GetOrDefault<sedfMigrationItemAttribute, sedfEntityBase>("Hercules", setup.ToString() + "." + name, this.AppContext)
                ?? poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items.Where(p => (sedfSystemType)p.NamedArgs["SystemType"] == setup), this.AppContext)
                    .FirstOrDefault(p => p.Properties.TableName == name);
            if (poSys.IsNull(item))
                return res;
            res.Merge(item.AutoResolveChanges());
            return res;
        }


        /// <summary>
        /// Runs the whole import for one entity group. It reports the start, drops every staging
        /// table of the group through the server, then for each entity in ExecOrder creates, fills,
        /// auto-maps and optionally auto-resolves its table. A failing entity is logged and
        /// skipped, so the result lists only entities that finished without an exception, while
        /// res.Logger gathers the errors.
        /// </summary>
        protected sedfEntityResult<T> cCreateImportTablesBase<T>(sedfSystemSetup setup, bool isSetup, IpoForm host, Dictionary<string, object> args) where T : sedfEntityProperties, new()
        {
            var res = new sedfEntityResult<T>();
            var logger = new poActionLogger();
            // percent and count drive the host progress bar; count grows once for the clearing
            // step and once for each processed entity.
            double percent = 0.0;
            int count = 0;

            // With a CreateCompany key in args only the "<SystemType>.sedfCompany" entity is
            // taken; otherwise every entity of the system type whose domain exists in the
            // application.
            var entries = args.ContainsKey("CreateCompany") ?
                poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                    .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType)
                    .Where(p => p.Name == setup.SystemType + ".sedfCompany"), this.AppContext).ToList() :
                poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                    .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType), this.AppContext).ToList();

            // Each batch of messages goes to WriteLog in its own logger, so a new logger follows
            // every write.
            logger.AddInfo(seResources.sImportProcessStarted);
            host.InvokeMethod("WriteLog", logger);
            logger = new poActionLogger();
            // The table list covers the whole group regardless of ImpMode, so tables of entities
            // skipped by the mode filter below are still dropped.
            var tables = entries
                .Where(p => p.Properties.BaseEntity == isSetup)
                .Select(p => p.Properties.TableName)
                .ToList();
            if (tables != null && tables.Count() > 0)
            {
                // Dropping goes through sDropImportTables on the server, which also writes saved
                // document-series settings back before a snapshot table disappears.
                this.AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sDropImportTables", new object[] { tables });

                // Each table is one step of 100/count percent, and clearing counts as the first
                // step. With 4 tables percent is 25: clearing reports 25, and the first two
                // imported entities report 50 and 75.
                percent = (100.0 / tables.Count());
                logger.AddInfo(seResources.sClearingExistingData);
                host.InvokeMethod("WriteLog", logger);
                host.InvokeMethod("UpdateProgress", (int)(percent * (count + 1)), 100);
                count++;
            }
            else
            {
                // No tables in this group: progress is set to complete and an empty result
                // returned.
                host.InvokeMethod("UpdateProgress", 100, 100);
                return res;
            }

            // Entities whose ImpMode matches the setup's mode, or have none, run in ascending
            // ExecOrder.
            foreach (var entry in entries
                .Where(p => p.Properties.BaseEntity == isSetup && (p.ImpMode == setup.ImpMode || p.ImpMode == null))
                .OrderBy(p => p.Properties.ExecOrder))
            {
                // The sedfCompany staging table is built only on a CreateCompany run; the name
                // comparison ignores case.
                if (!entry.Properties.TableName.Equals("sedfCompany", StringComparison.InvariantCultureIgnoreCase) || args.ContainsKey("CreateCompany"))
                {
                    // Create receives the setup before any other entity call in this iteration.
                    entry.Create(setup);
                    logger = new poActionLogger();
                    try
                    {
                        logger.AddInfo(String.Format(seResources.sMsg0001, entry.Properties.Description));
                        host.InvokeMethod("WriteLog", logger);

                        logger = new poActionLogger();
                        // The work runs through poSys.ThreadExecuteAndWait; exceptions are caught
                        // inside the delegate into logger, which is checked after the call
                        // returns.
                        poSys.ThreadExecuteAndWait(new Action<object>((state) =>
                        {
                            try
                            {
                                var schema = entry.GetQuerySchema();
                                // Mapping columns are wanted when the entity has a provider name
                                // or at least one domain; this flag makes sCreateImportTable add
                                // hePylonName and heMapType.
                                bool hasColumnsStructure = (!poSys.IsNull(entry.Properties.ProviderName) || (!poSys.IsNull(entry.Properties.Domains) && entry.Properties.Domains.Count > 0));
                                // Document-series entities pass true so their staging table gets
                                // the heDocSeriesSnapshot image column.
                                if (entry is sedfDocSeriesBase)
                                    AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sCreateImportTable", new object[] { entry.Properties.TableName, schema, hasColumnsStructure, true });
                                else
                                    AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sCreateImportTable", new object[] { entry.Properties.TableName, schema, hasColumnsStructure, false });
                                // RowCount becomes the number of source rows loaded, as
                                // FillImportTable returns it.
                                entry.Properties.RowCount = FillImportTable(entry.Properties.TableName, entry.GetResultSet(), entry.Properties.NormalizeColumns);

                                logger.Merge(entry.AutoMapEntity());
                                if (entry.Properties.ResolveDifferences == sedfResolveDifferences.Automatically)
                                    logger.Merge(entry.AutoResolveChanges());
                                // Reached only when every step above succeeded; the cast expects
                                // the entity's Properties to be of type T.
                                res.Entities.Add((T)entry.Properties);
                            }
                            catch (Exception ex)
                            {
                                // The exception is recorded under the entity description instead
                                // of ending the import of the remaining entities.
                                heSys.AddFromException(logger, ex, entry.Properties.Description);
                            }
                        }), null);
                        // Errors go into the overall result logger and, with a failure line, to
                        // the host log; otherwise a completion line is written.
                        if (logger.HasErrors())
                        {
                            res.Logger.Merge(logger);
                            logger.AddError(String.Format(seResources.sMsg0003, entry.Properties.Description));
                            host.InvokeMethod("WriteLog", logger);
                        }
                        else
                        {
                            logger.AddInfo(String.Format(seResources.sMsg0002, entry.Properties.Description));
                            host.InvokeMethod("WriteLog", logger);
                        }
                    }
                    finally
                    {
                        // Progress advances in finally, so a failing entity still moves the bar.
                        host.InvokeMethod("UpdateProgress", (int)(percent * (count + 1)), 100);
                        count++;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Lists the tables of one group with row counts read from existing staging tables, without
        /// importing.
        /// </summary>
        [poObjectMethod("cGetArraysTablesBase", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfArrayProperties> cGetArraysTablesBase(sedfSystemSetup setup, bool isSetup)
        {
            return cGetTables<sedfArrayProperties>(setup, isSetup);
        }


        /// <summary>
        /// Same listing as cGetArraysTablesBase, typed for master properties.
        /// </summary>
        [poObjectMethod("cGetMastersTablesBase", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfMasterProperties> cGetMastersTablesBase(sedfSystemSetup setup, bool isSetup)
        {
            return cGetTables<sedfMasterProperties>(setup, isSetup);
        }

        /// <summary>
        /// Runs the pre-checks registered for the setup's system type.
        /// </summary>
        [poObjectMethod("cDoAllPreChecks", poObjectMethodKind.Client, false)]
        protected sedfCheckEntityResult<sedfEntityBase> cDoAllPreChecks(sedfSystemSetup setup, IpoForm host, Dictionary<string, object> args)
        {
            return cDoAllPreChecksBase<sedfEntityBase>(setup, true, host, args);
        }

        /// <summary>
        /// Check items come from sedfMigrationCheckItemAttribute registrations. Each is created,
        /// its AutoPerformCheck result merged into a per-entity logger, and the entity itself added
        /// to the result; an exception goes into both loggers and the entity is left out.
        /// </summary>
        protected sedfCheckEntityResult<T> cDoAllPreChecksBase<T>(sedfSystemSetup setup, bool v, IpoForm host, Dictionary<string, object> args) where T : sedfEntityBase, new()
        {
            var res = new sedfCheckEntityResult<T>();
            var logger = new poActionLogger();

            var entries = poSchemaManager.Instance.GetItems<sedfMigrationCheckItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType), this.AppContext).ToList();

            // No registered checks for this system type: empty result.
            if (entries == null || entries.Count() == 0)
                return res;

            foreach (var entry in entries
                .OrderBy(p => p.Properties.ExecOrder))
            {
                // Create receives the setup before AutoPerformCheck.
                entry.Create(setup);
                logger = new poActionLogger();
                try
                {
                    logger.Merge(entry.AutoPerformCheck());
                    res.Entities.Add((T)entry);
                }
                catch (Exception ex)
                {
                    heSys.AddFromException(logger, ex, entry.Properties.Description);
                    heSys.AddFromException(res.Logger, ex, entry.Properties.Description);
                }
            }
            return res;
        }

        /// <summary>
        /// Reads counts from staging tables already built: RowCount counts HEID rows, and for setup
        /// entities MappedCount counts rows with HEPYLONNAME set. A failing query is recorded in
        /// res.Logger and that entity is left out of the result.
        /// </summary>
        protected sedfEntityResult<T> cGetTables<T>(sedfSystemSetup setup, bool isSetup) where T : sedfEntityProperties, new()
        {
            var res = new sedfEntityResult<T>();
            var logger = new poActionLogger();

            var entries = poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType), this.AppContext).ToList();

            foreach (var entry in entries
                .Where(p => p.Properties.BaseEntity == isSetup)
                .OrderBy(p => p.Properties.ExecOrder))
            {
                entry.Create(setup);
                logger = new poActionLogger();
                try
                {
                    logger.AddInfo(String.Format(seResources.sMsg0001, entry.Properties.Description));
                    logger = new poActionLogger();
                    try
                    {
                        poSelectQuery query = new poSelectQuery(entry.Properties.TableName);
                        query.AddColumns(query.BaseTable, "HEID");
                        entry.Properties.RowCount = heSys.Count(AppContext.Db.SqlOmExecuteResultSet(query));
                        if (isSetup)
                        {
                            // The same query object is reused, so the mapped count is the total
                            // filtered by a non-null HEPYLONNAME.
                            query.WherePhrase.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("HEPYLONNAME")));
                            entry.Properties.MappedCount = heSys.Count(AppContext.Db.SqlOmExecuteResultSet(query));
                        }
                        res.Entities.Add((T)entry.Properties);
                    }
                    catch (Exception ex1)
                    {
                        heSys.AddFromException(logger, ex1, entry.Properties.Description);
                    }
                    if (logger.HasErrors())
                    {
                        res.Logger.Merge(logger);
                        logger.AddError(String.Format(seResources.sMsg0003, entry.Properties.Description));
                    }
                    else
                    {
                        logger.AddInfo(String.Format(seResources.sMsg0002, entry.Properties.Description));
                    }
                }
                catch (Exception ex2)
                {
                    logger.Merge(ex2);
                }
            }
            return res;
        }

        /// <summary>
        /// Finds the single entity of the system type whose staging table is tableName, excluding
        /// the company entity; Single throws when none or more than one match.
        /// </summary>
        [poObjectMethod("cGetArraysTableBase", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfArrayProperties> cGetArraysTableBase(sedfSystemSetup setup, bool isSetup, string tableName)
        {
            var entry = poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType && p.Name != setup.SystemType + ".sedfCompany"), this.AppContext).ToList()
                .Where(p => p.Properties.TableName == tableName).Single();

            return cGetTable<sedfArrayProperties>(setup, isSetup, entry);
        }

        /// <summary>
        /// Same lookup as cGetArraysTableBase, typed for master properties.
        /// </summary>
        [poObjectMethod("cGetMastersTableBase", poObjectMethodKind.Client, false)]
        protected sedfEntityResult<sedfMasterProperties> cGetMastersTableBase(sedfSystemSetup setup, bool isSetup, string tableName)
        {
            var entry = poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType && p.Name != setup.SystemType + ".sedfCompany"), this.AppContext).ToList()
                .Where(p => p.Properties.TableName == tableName).Single();

            return cGetTable<sedfMasterProperties>(setup, isSetup, entry);
        }



        /// <summary>
        /// Single-entity import: drops only this entity's staging table, then recreates, fills,
        /// auto-maps and optionally auto-resolves it. Nothing is sent to a host form; messages
        /// survive only through res.Logger when errors occur.
        /// </summary>
        protected sedfEntityResult<T> cGetTable<T>(sedfSystemSetup setup, bool isSetup, sedfEntityBase entity) where T : sedfEntityProperties, new()
        {
            var res = new sedfEntityResult<T>();
            var logger = new poActionLogger();
            logger.AddInfo(seResources.sImportProcessStarted);

            logger = new poActionLogger();
            var tables = new List<string>();
            tables.Add(entity.Properties.TableName);
            if (tables != null && tables.Count() > 0)
            {
                AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sDropImportTables", new object[] { tables });
                logger.AddInfo(seResources.sClearingExistingData);
            }
            else
                return res;

            entity.Create(setup);
            logger = new poActionLogger();
            try
            {
                logger.AddInfo(string.Format(seResources.sMsg0001, entity.Properties.Description));
                logger = new poActionLogger();
                try
                {
                    var schema = entity.GetQuerySchema();
                    // As in the group import, a provider name or a non-empty domain list asks for
                    // the mapping columns, and document-series entities ask for the snapshot
                    // column.
                    bool hasColumnsStructure = (!poSys.IsNull(entity.Properties.ProviderName) || (!poSys.IsNull(entity.Properties.Domains) && entity.Properties.Domains.Count > 0));
                    if (entity is sedfDocSeriesBase)
                        AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sCreateImportTable", new object[] { entity.Properties.TableName, schema, hasColumnsStructure, true });
                    else
                        AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sCreateImportTable", new object[] { entity.Properties.TableName, schema, hasColumnsStructure, false });

                    // RowCount is the number of source rows loaded by FillImportTable.
                    entity.Properties.RowCount = FillImportTable(entity.Properties.TableName, entity.GetResultSet(), entity.Properties.NormalizeColumns);
                    logger.Merge(entity.AutoMapEntity());
                    if (entity.Properties.ResolveDifferences == sedfResolveDifferences.Automatically)
                        logger.Merge(entity.AutoResolveChanges());

                    res.Entities.Add((T)entity.Properties);
                }
                catch (Exception ex)
                {
                    heSys.AddFromException(logger, ex, entity.Properties.Description);
                }
                // Errors are merged into res.Logger; the success and failure lines stay in the
                // local logger.
                if (logger.HasErrors())
                {
                    res.Logger.Merge(logger);
                    logger.AddError(string.Format(seResources.sMsg0003, entity.Properties.Description));
                }
                else
                {
                    logger.AddInfo(string.Format(seResources.sMsg0002, entity.Properties.Description));
                }
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
            }
            return res;
        }

        /// <summary>
        /// Returns all columns of a table. When pageLength exceeds recCount the whole table comes
        /// back unpaged; the calls in this class pass (1, 100, 0), and since 100 &gt; 0 they read
        /// every row. Otherwise rows are ordered by HEID and RenderPage gets a zero-based page, so
        /// currentPage 1 becomes 0.
        /// </summary>
        [poObjectMethod("sGetEntityData", poObjectMethodKind.Server, false)]
        protected DataSet sGetEntityData(string tableName, int currentPage, int pageLength, int recCount)
        {
            poSelectQuery query = new poSelectQuery(tableName, "ent");
            query.AddColumns(query.BaseTable, "*");
            if (pageLength > recCount)
                return AppContext.Db.SqlOmExecuteResultSet(query);
            query.OrderByTerms.Add(new OrderByTerm("HEID"));
            var q = AppContext.Db.SqlOmRender.RenderPage(currentPage - 1, pageLength, recCount, query);
            return AppContext.Db.ExecuteResultSet(q, query.Args);
        }

        /// <summary>
        /// Builds a staging table from a schema table that describes the source columns. Each row's
        /// CLR DataType maps to a field type; a type outside the switch throws, so one unsupported
        /// column stops creation of the whole table.
        /// </summary>
        [poObjectMethod("sCreateImportTable", poObjectMethodKind.Server, false)]
        protected void sCreateImportTable(string tableName, DataTable dtSchema, bool autoMapEntity, bool isDocSeriesEntity)
        {
            var db = this.AppContext.Db;
            // The name is upper-cased before the existence check and creation, so callers can pass
            // any case.
            tableName = tableName.ToUpper();
            var service = db.Services.GetService<IpoDbSchema>();
            poSchemaDbTable table = new poSchemaDbTable() { Name = tableName };
            List<poSchemaDbTableField> fields = new List<poSchemaDbTableField>();
            // An existing table is kept as it is; the import paths drop it first through
            // sDropImportTables.
            if (service.ExistsInDB(tableName, null))
                return;
            foreach (DataRow row in dtSchema.Rows)
            {
                poSchemaDbFieldType fType = poSchemaDbFieldType.String;
                // Type.Name is used, and the dot check keeps only the part after the first dot.
                string sType = ((Type)row["DataType"]).Name;
                if (sType.Contains("."))
                    sType = sType.Substring(sType.IndexOf(".") + 1);
                switch (sType)
                {
                    case "DateTime":
                        fType = poSchemaDbFieldType.DateTime;
                        break;
                    case "Double":
                    case "Decimal":
                        fType = poSchemaDbFieldType.Decimal;
                        break;
                    case "Int16":
                    case "Byte":
                        fType = poSchemaDbFieldType.ShortInt;
                        break;
                    case "Int32":
                        fType = poSchemaDbFieldType.Integer;
                        break;
                    case "Int64":
                        fType = poSchemaDbFieldType.BigInt;
                        break;
                    case "Guid":
                        fType = poSchemaDbFieldType.String;
                        break;
                    case "String":
                        fType = poSchemaDbFieldType.String;
                        break;
                    case "Byte[]":
                        fType = poSchemaDbFieldType.Image;
                        break;
                    default:
                        throw new Exception(String.Format(seResources.sMsg0004, sType));
                }

                // Column name and size come from Name and Size when the schema table has them,
                // else from ColumnName and ColumnSize.
                string sName = heSys.ColumnExists(row, "Name") ? row.Field<string>("Name") : row.Field<string>("ColumnName");
                if (heSys.IsNullOrEmpty(sName))
                    throw new Exception(tableName + ": Column without Name or Alias cannot be created");

                // Sizes over 4000 become 2000 and other string sizes are doubled. Example: a
                // 50-character string gets 100, a 6000-character one 2000, and an Int32 keeps its
                // reported size.
                int iLength = heSys.ColumnExists(row, "Size") ? row.Field<int>("Size") : row.Field<int>("ColumnSize");
                if (iLength > 4000)
                    iLength = 2000;
                else if (sType == "String")
                    iLength *= 2;
                // Guid columns are stored as strings of length 38, whatever size was computed
                // above.
                if (sType == "Guid")
                {
                    fType = poSchemaDbFieldType.String;
                    iLength = 38;
                }

                // Field names are upper-cased; FillImportTable still finds them by source column
                // name because DataTable column lookup falls back to a case-insensitive match.
                fields.Add(new poSchemaDbTableField() { Name = sName.ToUpper(), FieldType = fType, Size = iLength });
            }

            if (isDocSeriesEntity)
            {
                fields.Add(new poSchemaDbTableField() { Name = "heDocSeriesSnapshot", FieldType = poSchemaDbFieldType.Image, Size = 1000 });
            }

            table.Fields.AddRange(fields);

            // heID is added after the source and snapshot columns and becomes the primary key
            // below; FillImportTable fills it with a sequential GUID.
            table.Fields.AddRange(CreateInternalFields());

            // hePylonName holds the heID of a matched target record, since cGetTables counts it as
            // mapped and the snapshot code matches heDocSeries.heID against it; heMapType is
            // required and defaults to 0.
            if (autoMapEntity)
            {
                table.Fields.Add(new poSchemaDbTableField()
                {
                    Name = "hePylonName",
                    FieldType = poSchemaDbFieldType.String,
                    Size = 500
                });

                table.Fields.Add(new poSchemaDbTableField()
                {
                    Name = "heMapType",
                    FieldType = poSchemaDbFieldType.ShortInt,
                    DefaultValue = 0,
                    Required = true,
                });

            }
            table.PKeyFields = "HEID";
            service.CreateTable(table);
        }

        /// <summary>
        /// Drops staging tables on a cloned connection disposed at the end. Tables with a
        /// HEDOCSERIESSNAPSHOT column first write their saved series settings back to heDocSeries;
        /// refreshData turns true only if a snapshot row existed.
        /// </summary>
        [poObjectMethod("sDropImportTables", poObjectMethodKind.Server, false)]
        private poActionLogger sDropImportTables(List<string> tables)
        {
            var logger = new poActionLogger();
            using (var db = this.AppContext.Db.Clone())
            {
                bool refreshData = false;
                foreach (var table in tables)
                {
                    if (db.Services.GetService<IpoDbSchema>().ExistsInDB(table, null))
                    {
                        if (db.Services.GetService<IpoDbSchema>().ExistsInDB(table, "HEDOCSERIESSNAPSHOT"))
                            logger.Merge(RefreshMappedData(table, ref refreshData));
                        try
                        {
                            // On MsSQL the rows are deleted before the table is dropped.
                            if (this.AppContext.Db.DbType == poDbType.MsSQL)
                                db.ExecuteNonQuery($"DELETE FROM {table}", new poDbCommandArgs());
                            db.ExecuteNonQuery($"DROP TABLE {table}", new poDbCommandArgs());
                        }
                        catch (Exception ex)
                        {
                            // A failing table is logged and skipped; the remaining tables are
                            // still dropped.
                            logger.Merge(ex);
                            continue;
                        }
                    }
                }
                // Series numbers are recomputed once, after all tables, and only when settings
                // were written back.
                if (refreshData)
                    sFixDocSeriesNumbering();
            }
            return logger;
        }

        /// <summary>
        /// Lists the app imports available for the setup, read from POAPPIMPORTS.xml files under
        /// InitialData/&lt;language&gt;.
        /// </summary>
        [poObjectMethod("csGetAppImports", poObjectMethodKind.ClientServer, false)]
        private List<sedfAppImport> csGetAppImports(sedfSystemSetup setup)
        {
            // lastValue carries ExecOrder across files: 3 rows in the base folder get 1 to 3, then
            // 2 rows in the mode folder get 4 and 5, from lastValue + index + 1.
            int lastValue = 0;
            var res = new List<sedfAppImport>();

            // The application language stored in poSys under "Application Language" selects the
            // InitialData subfolder.
            var query = new poSelectQuery("poSys");
            query.AddColumns("poValStr");
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("poKey"), query.ParameterValue("Application Language"), CompareOperator.Equal));
            var language = AppContext.Db.SqlOmExecuteScalar<string>(query);

            // The empty entry reads folder se<SystemType>, the second se<SystemType><ImpMode>.
            var lookupTables = new List<string>() { "", $"{setup.ImpMode}" };
            for (int i = 0; i < lookupTables.Count(); i++)
            {
                var lookupTable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", language, $"se{setup.SystemType}{lookupTables[i]}", "POAPPIMPORTS.xml");
                // A missing or empty file ends the scan, so a missing base file also skips the
                // mode file.
                if (!File.Exists(lookupTable))
                    return res;
                DataSet lookupTableAppImports = new DataSet();
                lookupTableAppImports.ReadXml(lookupTable);

                if (lookupTableAppImports == null || lookupTableAppImports.Tables.Count == 0 || lookupTableAppImports.Tables[0].Rows.Count == 0)
                    return res;
                // Rows are sorted by PODESCRIPTION before numbering, so ExecOrder follows
                // description order within each file.
                res.AddRange(lookupTableAppImports.Tables[0].AsEnumerable().OrderBy(p => p.Field<string>("PODESCRIPTION")).Select((p, index) => new sedfAppImport
                {
                    ExecOrder = lastValue + index + 1,
                    ID = p.Field<string>("POID"),
                    Description = p.Field<string>("PODESCRIPTION"),
                    ImportKind = p.Field<string>("POKIND"),
                }).ToList());
                lastValue = res.Count();
            }
            return res;
        }

        /// <summary>
        /// Deletes from poAppImports every POID listed in any file of the se&lt;SystemType&gt; and
        /// se&lt;SystemType&gt;&lt;ImportMode&gt; folders under InitialData, searched recursively
        /// so every language folder is included. Every file found is read as an XML DataSet whose
        /// first table must have a POID column.
        /// </summary>
        private void sClearAppImports()
        {
            var tableIDs = new List<string>();
            var files = new List<string>();
            // Enum values format as their names, so the folder patterns are se followed by each
            // system type name.
            foreach (var setup in Enum.GetValues(typeof(sedfSystemType)))
            {
                foreach (var subFolder in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData"), $"se{setup}", SearchOption.AllDirectories))
                {
                    files.AddRange(Directory.GetFiles(subFolder));
                }
                foreach (var impMode in Enum.GetValues(typeof(ImportMode)))
                {
                    foreach (var subFolder in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData"), $"se{setup}{impMode}", SearchOption.AllDirectories))
                    {
                        files.AddRange(Directory.GetFiles(subFolder));
                    }
                }
            }

            foreach (var file in files)
            {
                DataSet appImportsAppImports = new DataSet();
                appImportsAppImports.ReadXml(file);

                if (appImportsAppImports != null && appImportsAppImports.Tables.Count > 0 && appImportsAppImports.Tables[0].Rows.Count > 0)
                {
                    tableIDs.AddRange(appImportsAppImports.Tables[0].AsEnumerable().Select(p => p.Field<string>("POID")).ToList());
                }
            }
            var deleteQry = new poDeleteQuery("poAppImports");
            deleteQry.WhereClause.Terms.Add(WhereTerm.CreateIn(SqlExpression.Field("poID"), SqlConstantCollection.FromList(tableIDs)));
            AppContext.Db.SqlOmExecuteNonQuery(deleteQry);
        }

        /// <summary>
        /// Client side of uninstall: collects add-in files under Apps/Customs and every file in the
        /// migration InitialData folders, stores them relative to the base directory, logs them and
        /// hands them to the server together with whether the server is embedded.
        /// </summary>
        [poObjectMethod("cUninstallAddIn", poObjectMethodKind.Client, false)]
        private void cUninstallAddIn()
        {
            var unused = new poSchemaManager.poUnusedFiles();
            unused.Files = new List<string>();
            unused.Files.AddRange(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Apps", "Customs"), "seDataTransfer*.*", SearchOption.AllDirectories));

            foreach (var setup in Enum.GetValues(typeof(sedfSystemType)))
            {
                foreach (var subFolder in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData"), $"se{setup}", SearchOption.AllDirectories))
                {
                    unused.Files.AddRange(Directory.GetFiles(subFolder));
                }
                foreach (var impMode in Enum.GetValues(typeof(ImportMode)))
                {
                    foreach (var subFolder in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData"), $"se{setup}{impMode}", SearchOption.AllDirectories))
                    {
                        unused.Files.AddRange(Directory.GetFiles(subFolder));
                    }
                }
            }
            // Replace strips the base directory prefix so the logged paths are relative.
            unused.Files = unused.Files.Select(p => p.Replace(AppDomain.CurrentDomain.BaseDirectory, "")).ToList();
            UnUsedFilesLog(unused);
            // ServerIsEmbedded comes from the client setup service and decides whether the server
            // launches the console app.
            var service = this.AppContext.GetService<poAppContextClientSetup>();
            AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sUninstallAddIn", new object[] { unused, service.ServerIsEmbedded });
        }

        /// <summary>
        /// The thesaurus is exported to Various/DataTransfer before SEDFTHESAURUS is dropped with
        /// the staging, process and thesaurus tables, since afterwards there is nothing to export;
        /// app imports are cleared by id. Only a non-embedded server writes the unused-file log
        /// again and starts the console app with the base directory as its argument.
        /// </summary>
        [poObjectMethod("sUninstallAddIn", poObjectMethodKind.Server, false)]
        private void sUninstallAddIn(poSchemaManager.poUnusedFiles unUsedFiles, bool serverIsEmbedded)
        {
            // Distinct keeps each staging table name once even when several entities name the same
            // table.
            var tables = poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain)), this.AppContext).ToList()
                .Select(p => p.Properties.TableName).Distinct().ToList();
            tables.Add("SEDFPROCESSES");
            tables.Add("SEDFTHESAURUS");
            sExportThesaurus(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Various", "DataTransfer", "SEDFTHESAURUS.xml"));
            sClearAppImports();
            sDropImportTables(tables);
            if (serverIsEmbedded)
                return;
            UnUsedFilesLog(unUsedFiles);
            // The process is started and not awaited; the using block only releases the process
            // handle.
            using (Process process = new Process())
            {
                string ext_app_location = AppDomain.CurrentDomain.BaseDirectory + "Apps\\Customs\\";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Arguments = AppDomain.CurrentDomain.BaseDirectory;
                process.StartInfo.WorkingDirectory = ext_app_location;
                process.StartInfo.FileName = ext_app_location + "seDataTransfer.Srv.ConsoleApp.exe";
                process.Start();
            }
        }

        /// <summary>
        /// Writes the whole thesaurus to XML with the table named SEDFTHESAURUS; nothing is written
        /// when the result set has no table.
        /// </summary>
        [poObjectMethod("sExportThesaurus", poObjectMethodKind.Server, false)]
        private void sExportThesaurus(string XMLPath)
        {
            var dsSource = sGetThesaurusData();
            if (dsSource.Tables.Count > 0)
            {
                dsSource.Tables[0].TableName = "SEDFTHESAURUS";
                dsSource.WriteXml(XMLPath);
            }
        }

        /// <summary>
        /// Reads pairs from XML into a dictionary keyed by source name, so a repeated source keeps
        /// its last target; sInsertThesaurus then skips pairs already stored in either direction.
        /// </summary>
        [poObjectMethod("sImportThesaurus", poObjectMethodKind.Server, false)]
        private void sImportThesaurus(string XMLPath)
        {
            var dsSource = new DataSet();

            dsSource.ReadXml(XMLPath);
            if (dsSource.Tables.Count > 0)
            {
                dsSource.Tables[0].TableName = "SEDFTHESAURUS";
                var thesDic = new Dictionary<string, string>();
                foreach (DataRow thesRow in dsSource.Tables[0].Rows)
                {
                    thesDic[thesRow["HESOURCENAME"].ToString()] = thesRow["HETARGETNAME"].ToString();
                }
                sInsertThesaurus(thesDic);
            }
        }

        /// <summary>
        /// Serializes the file list to UnusedFiles.xml in the log directory, replacing any earlier
        /// file.
        /// </summary>
        private void UnUsedFilesLog(poSchemaManager.poUnusedFiles unUsedFiles)
        {
            XmlSerializer xmlSer = new XmlSerializer(typeof(poSchemaManager.poUnusedFiles));
            using (TextWriter writer = new StreamWriter(Path.Combine(poSys.GetDirectoryAndCreate(poSysDirectoryType.Log), "UnusedFiles.xml")))
            {
                xmlSer.Serialize(writer, unUsedFiles);
            }
        }

        /// <summary>
        /// Saves auto-code settings for the tables behind dirty array properties. KeepSourceCode 1
        /// maps to AutoCode 0 and any other value to 1.
        /// </summary>
        [poObjectMethod("cSaveAutoCodeOptions", poObjectMethodKind.Client, false)]
        private poActionLogger cSaveAutoCodeOptions(List<sedfArrayProperties> propList)
        {
            var logger = new poActionLogger();
            var heAccCatEntityPath = AppContext.CallObjectMethod<poDataObjectsGetPath>("Hercules", "AutoCodeArrays", "GetPath");
            // No collection returned: nothing is saved and an empty logger comes back.
            var entities = AppContext.CallObjectMethod<poDataObjectsStorage>("Hercules", "AutoCodeArrays", "Get", heAccCatEntityPath).CreateCollection<heAutoCodeArraysCollection>(AppContext);
            if (entities == null)
                return logger;

            // For dirty properties with domains, each domain string's third ';' part, prefixed
            // with he, names the table: "a;b;Items" gives heItems.
            foreach (var prop in propList.Where(p => p.IsDirty && !poSys.IsNull(p.Domains)).Select(p => new { AutoCode = (p.KeepSourceCode == 1 ? 0 : 1), Tables = p.Domains }))
            {
                for (int i = 0; i < prop.Tables.Count; i++)
                {
                    var tableName = "he" + prop.Tables[i].ToString().Split(';')[2].ToString();
                    // Table names match case-insensitively; a missing table gets a new entry, an
                    // existing one an updated AutoCode.
                    var dataObject = entities.DataObjects.FirstOrDefault(p => p.TableName.ToUpper() == tableName.ToUpper());
                    if (dataObject == null)
                        entities.Add(entities.New(o => { o.TableName = tableName; o.AutoCode = (short)prop.AutoCode; }));
                    else
                        dataObject.AutoCode = (short)prop.AutoCode;
                }
            }

            // Dirty properties without domains but with an AutoCodeEntity use that name directly.
            foreach (var prop in propList.Where(p => p.IsDirty && !poSys.IsNull(p.AutoCodeEntity) && poSys.IsNull(p.Domains)).Select(p => new { AutoCode = (p.KeepSourceCode == 1 ? 0 : 1), TableName = p.AutoCodeEntity }))
            {
                var dataObject = entities.DataObjects.FirstOrDefault(p => p.TableName.ToUpper() == prop.TableName.ToUpper());
                if (dataObject == null)
                    entities.Add(entities.New(o => { o.TableName = prop.TableName; o.AutoCode = (short)prop.AutoCode; }));
                else
                    dataObject.AutoCode = (short)prop.AutoCode;
            }
            // All changes are saved in one call at the end.
            logger.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules", "AutoCodeArrays", "Save", entities.Storage, null));
            return logger;
        }

        /// <summary>
        /// Copies the first table of data into the staging table in batches and returns the source
        /// row count. Source column names must exist in the staging table.
        /// </summary>
        protected int FillImportTable(string tableName, DataSet data, List<string> normalizeColumns)
        {
            int recCount = 0;

            // where 0=1 returns no rows, only the staging table's columns, giving an empty
            // DataTable of the right shape to fill.
            var dtEntity = AppContext.Db.ExecuteResultSet($"select * from {tableName} where 0=1", new poDbCommandArgs()).Tables[0];
            dtEntity.TableName = tableName;

            dtEntity.BeginLoadData();
            int rowCount = 0;
            // Batch size shrinks as columns grow: under 20 columns 1000 rows, under 100 columns
            // 100, otherwise 50.
            int bulkCount = data.Tables[0].Columns.Count < 20 ? 1000 : data.Tables[0].Columns.Count < 100 ? 100 : 50;
            try
            {
                foreach (DataRow dr in data.Tables[0].Rows)
                {
                    rowCount++;
                    DataRow ndr = dtEntity.NewRow();
                    // Each row gets a new sequential GUID as HEID, and heMapType starts at 0 when
                    // the table has it.
                    ndr["HEID"] = poSys.SequentialGuid();

                    if (heSys.ColumnExists(ndr, "heMapType"))
                        ndr["heMapType"] = 0;

                    foreach (DataColumn dc in data.Tables[0].Columns)
                    {
                        // A non-null value in a column listed upper-case in normalizeColumns goes
                        // through sedfNormalizeData.ConvertToGreek as a string; other string
                        // columns are trimmed, keeping null; anything else is copied.
                        if (!poSys.IsNull(dr[dc.ColumnName]) && normalizeColumns.Contains(dc.ColumnName.ToUpper()))
                            ndr[dc.ColumnName] = sedfNormalizeData.ConvertToGreek(poSys.ConvertToStringOrNull(dr[dc.ColumnName]));
                        else if (dc.DataType.Name.ToLower() == "string")
                            ndr[dc.ColumnName] = dr.Field<string>(dc.ColumnName)?.Trim();
                        else
                            ndr[dc.ColumnName] = dr[dc.ColumnName];

                    }
                    dtEntity.Rows.Add(ndr);
                    // Rows are sent by BulkInsert at every multiple of the batch size and at the
                    // last row, then cleared. Example: 2500 rows with 10 columns flush at 1000,
                    // 2000 and 2500; zero rows insert nothing and return 0.
                    if (rowCount % bulkCount == 0 || rowCount == data.Tables[0].Rows.Count)
                    {
                        AppContext.Db.BulkInsert(dtEntity);
                        dtEntity.Rows.Clear();
                    }
                }
                recCount = data.Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // EndLoadData runs even when a row fails.
                dtEntity.EndLoadData();
            }
            return recCount;
        }

        private List<poSchemaDbTableField> CreateInternalFields()
        {
            return new List<poSchemaDbTableField>
            {
                new poSchemaDbTableField()
                {
                    Name = "heID",
                    FieldType = poSchemaDbFieldType.Guid,
                    DefaultValue = "@@NewGuid",
                    Required = true,
                }
            };
        }

        /// <summary>
        /// Stores, for each staging row mapped to a document series, a serialized
        /// sedfDocSeriesSnapshotItem of that series' numbering settings in HEDOCSERIESSNAPSHOT.
        /// </summary>
        [poObjectMethod("cFillSnapshot", poObjectMethodKind.Client, false)]
        private void cFillSnapshot(sedfSystemSetup setup)
        {
            foreach (var entity in poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType)
                , this.AppContext).ToList().Where(x => x is sedfDocSeriesBase))
            {
                // Runs once per document-series entity, that is each migration item of the system
                // type deriving from sedfDocSeriesBase.
                poSelectQuery query = new poSelectQuery("HEDOCSERIES");
                var table = FromTerm.Table(entity.Properties.TableName);
                // The inner join keeps only series whose heID appears in the staging table's
                // hePylonName, so only mapped rows get a snapshot.
                query.FromClause.Join(JoinType.InnerJoin, query.BaseTable, table, "heID", "hePylonName");
                query.AddColumns(query.BaseTable, "heID", "heAutoNumber", "heDocCodeCreation", "heContiniousNum", "heNumberingValid", "heCommonNumType", "heCommonNumDcsrID");
                var ds = AppContext.Db.SqlOmExecuteResultSet(query);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // A null common-numbering series is stored as an empty string and a null
                        // type as null; RefreshMappedData turns the empty string back into null.
                        var snapDcsrId = (poSys.IsNull(row["heCommonNumDcsrID"]) ? string.Empty : (string)row["heCommonNumDcsrID"]);
                        var snapCommonNumType = (poSys.IsNull(row["heCommonNumType"]) ? null : (short?)row["heCommonNumType"]);
                        // The casts expect heID as a string and the four numbering flags as short.
                        var serializedBin = poSys.Serialize(new sedfDocSeriesSnapshotItem((string)row["heID"], (short)row["heAutoNumber"], (short)row["heDocCodeCreation"], (short)row["heContiniousNum"]
                            , (short)row["heNumberingValid"], snapCommonNumType, snapDcsrId));
                        var update = new poUpdateQuery(entity.Properties.TableName);
                        update.Terms.Add(new UpdateTerm("HEDOCSERIESSNAPSHOT", update.ParameterValue(serializedBin)));
                        // Every staging row mapped to this series receives the same snapshot.
                        update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEPYLONNAME"), update.ParameterValue(row["HEID"]), CompareOperator.Equal));
                        AppContext.Db.SqlOmExecuteNonQuery(update);
                    }
                }
            }
        }

        /// <summary>
        /// For each document-series entity, sets the numbering flags of every mapped series that
        /// has a snapshot to 0 and clears its common-numbering fields. The snapshot kept in the
        /// staging table lets sDropImportTables write these values back later.
        /// </summary>
        [poObjectMethod("cConvertSeriesToHandWriten", poObjectMethodKind.Client, false)]
        private poActionLogger cConvertSeriesToHandWriten(sedfSystemSetup setup)
        {
            var logger = new poActionLogger();
            foreach (var entity in poSchemaManager.Instance.GetItems<sedfMigrationItemAttribute, sedfEntityBase>(items => items
                .Where(p => this.AppContext.SchemaApplication.ExistInDomains(p.Domain) && (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType)
                , this.AppContext).ToList().Where(x => x is sedfDocSeriesBase))
            {
                // (1, 100, 0) makes sGetEntityData return all rows unpaged, since 100 > 0.
                var dsAtlant = sGetEntityData(entity.Properties.TableName, 1, 100, 0);
                if (dsAtlant.Tables.Count > 0)
                {
                    // HEPYLONNAME values of rows with a snapshot are the heDocSeries ids to
                    // update; none means nothing to change for this entity.
                    var changedIDs = dsAtlant.Tables[0].AsEnumerable().Where(x => !poSys.IsNull(x["HEDOCSERIESSNAPSHOT"])).Select(x => (string)x["HEPYLONNAME"]).ToList();
                    if (changedIDs.Count == 0)
                        continue;
                    var update = new poUpdateQuery("heDocSeries");
                    update.Terms.Add(new UpdateTerm("heAutoNumber", update.ParameterValue((short)0)));
                    update.Terms.Add(new UpdateTerm("heDocCodeCreation", update.ParameterValue((short)0)));
                    update.Terms.Add(new UpdateTerm("heContiniousNum", update.ParameterValue((short)0)));
                    update.Terms.Add(new UpdateTerm("heNumberingValid", update.ParameterValue((short)0)));
                    update.Terms.Add(new UpdateTerm("heCommonNumDcsrID", update.ParameterValue(DBNull.Value)));
                    update.Terms.Add(new UpdateTerm("heCommonNumType", update.ParameterValue(DBNull.Value)));
                    // The IN list is built from the ids as string constants, so one update covers
                    // every changed series.
                    var inTerm = new SqlConstantCollection();
                    foreach (var item in changedIDs)
                    {
                        var inItem = new SqlConstant(SqlDataType.String, item);
                        inTerm.Add(inItem);
                    }
                    update.WhereClause.Terms.Add(WhereTerm.CreateIn(SqlExpression.Field("heID"), inTerm));
                    AppContext.Db.SqlOmExecuteNonQuery(update);
                }
            }
            return logger;
        }

        /// <summary>
        /// Rebuilds heDocSeriesNumbers for the current company from actual entries: the highest
        /// heDocNum per fiscal year and effective series. The effective series is the document
        /// series' heCommonNumDcsrID when set, else the entry's own heDcsrID.
        /// </summary>
        [poObjectMethod("sFixDocSeriesNumbering", poObjectMethodKind.Server, false)]
        private poActionLogger sFixDocSeriesNumbering()
        {
            var logger = new poActionLogger();
            try
            {
                poSelectQuery query = new poSelectQuery("heDocEntries");
                var table = FromTerm.Table("heFiscalYear");
                var series = FromTerm.Table("heDocSeries");
                query.AddColumn("heID", table, "FiscalYear");
                query.AddCoalesceColumn(AppContext, SqlExpression.Field("heCommonNumDcsrID", series), SqlExpression.Field("heDcsrID", query.BaseTable), "DcsrID");
                query.Columns.Add(new SelectColumn("heDocNum", query.BaseTable, "DocNum", SqlAggregationFunction.Max));
                WhereClause whereClause = new WhereClause(WhereClauseRelationship.And);
                // An entry belongs to the fiscal year of its own company whose start-to-end range
                // contains heOfficialDate.
                whereClause.Terms.Add(WhereTerm.CreateBetween(SqlExpression.Field("heOfficialDate", query.BaseTable), SqlExpression.Field("heStartDate", table), SqlExpression.Field("heEndDate", table)));

                whereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heCompID", query.BaseTable), SqlExpression.Field("heCompID", table), CompareOperator.Equal));
                query.FromClause.Join(JoinType.InnerJoin, query.BaseTable, table, whereClause);
                query.FromClause.Join(JoinType.InnerJoin, query.BaseTable, series, "heDcsrID", "heID");
                // Only the current company's entries with a document number count.
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heCompID", query.BaseTable), query.ParameterValue(this.AppContext.GetService<heSystemParams>().CurrentCompanyID), CompareOperator.Equal));
                query.WherePhrase.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("heDocNum", query.BaseTable)));
                query.GroupByTerms.Add(new GroupByTerm("heid", table));
                // Grouping repeats the coalesce expression so it matches the DcsrID column.
                // Example: entries of series A, sharing numbering with B, and entries of B in the
                // same year collapse into one B row with the larger number.
                query.GroupByTerms.Add(new GroupByTerm(SqlExpression.Raw(query.GetCoalesceExpression(AppContext, SqlExpression.Field("heCommonNumDcsrID", series), SqlExpression.Field("heDcsrID", query.BaseTable)))));
                var dsData = AppContext.Db.SqlOmExecuteResultSet(query);
                if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsData.Tables[0].Rows)
                    {
                        var update = new poUpdateQuery("heDocSeriesNumbers");
                        update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heCompID"), update.ParameterValue(this.AppContext.GetService<heSystemParams>().CurrentCompanyID), CompareOperator.Equal));
                        update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heDcsrID"), update.ParameterValue(dr["DCSRID"]), CompareOperator.Equal));
                        update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heFsyrID"), update.ParameterValue(dr["FISCALYEAR"]), CompareOperator.Equal));
                        update.Terms.Add(new UpdateTerm("heNumber", update.ParameterValue(dr["DOCNUM"])));
                        // Update first; no affected row means no number exists yet, so one is
                        // inserted with a new id and the current time.
                        if (AppContext.Db.SqlOmExecuteNonQuery(update) == 0)
                        {
                            var insert = new poInsertQuery("heDocSeriesNumbers");
                            insert.Terms.Add(new UpdateTerm("heCompID", insert.ParameterValue(this.AppContext.GetService<heSystemParams>().CurrentCompanyID)));
                            insert.Terms.Add(new UpdateTerm("heDcsrID", insert.ParameterValue(dr["DCSRID"])));
                            insert.Terms.Add(new UpdateTerm("heFsyrID", insert.ParameterValue(dr["FISCALYEAR"])));
                            insert.Terms.Add(new UpdateTerm("heNumber", insert.ParameterValue(dr["DOCNUM"])));
                            insert.Terms.Add(new UpdateTerm("heLastUpdDate", insert.ParameterValue(DateTime.Now)));
                            insert.Terms.Add(new UpdateTerm("heID", insert.ParameterValue(poSys.SequentialGuid())));
                            AppContext.Db.SqlOmExecuteNonQuery(insert);
                        }
                    }
                }
            }
            catch (Exception ex) { logger.Merge(poActionLogger.CreateFromException(ex)); }
            return logger;
        }

        /// <summary>
        /// Writes the series settings saved in a staging table's snapshot column back to
        /// heDocSeries, matching heID to HEPYLONNAME. refreshData is set as soon as one snapshot
        /// row exists, even when later rows are skipped; errors are caught into the returned
        /// logger.
        /// </summary>
        private poActionLogger RefreshMappedData(string table, ref bool refreshData)
        {
            var logger = new poActionLogger();
            // (1, 100, 0) reads every row of the table without paging.
            var dsAtlant = sGetEntityData(table, 1, 100, 0);
            if (dsAtlant.Tables.Count > 0)
            {
                try
                {
                    var changedIDs = dsAtlant.Tables[0].AsEnumerable().Where(x => !poSys.IsNull(x["HEDOCSERIESSNAPSHOT"])).Select(x => (string)x["HEPYLONNAME"]).ToList();
                    if (changedIDs.Count == 0)
                        return logger;
                    refreshData = true;
                    foreach (var id in changedIDs)
                    {
                        // The row is looked up again by HEPYLONNAME; when two rows share an id the
                        // first one wins.
                        var AtlDsDataRow = dsAtlant.Tables[0].AsEnumerable().Where(x => !poSys.IsNull(x["HEPYLONNAME"])).FirstOrDefault(x => (string)x["HEPYLONNAME"] == id);
                        if (poSys.IsNull(AtlDsDataRow))
                            continue;
                        // A snapshot that does not deserialize is skipped.
                        var seriesAttribs = poSys.Deserialize<sedfDocSeriesSnapshotItem>((byte[])AtlDsDataRow["HEDOCSERIESSNAPSHOT"]);
                        if (poSys.IsNull(seriesAttribs))
                            continue;

                        var update = new poUpdateQuery("heDocSeries");
                        update.Terms.Add(new UpdateTerm("heAutoNumber", update.ParameterValue(seriesAttribs.AutoNumbering)));
                        update.Terms.Add(new UpdateTerm("heDocCodeCreation", update.ParameterValue(seriesAttribs.CodeGeneration)));
                        update.Terms.Add(new UpdateTerm("heContiniousNum", update.ParameterValue(seriesAttribs.ContinousNumbering)));
                        update.Terms.Add(new UpdateTerm("heNumberingValid", update.ParameterValue(seriesAttribs.CodeValidation)));
                        // An empty string becomes null again, reversing cFillSnapshot.
                        update.Terms.Add(new UpdateTerm("heCommonNumDcsrID", update.ParameterValue(seriesAttribs.CommonNumDcsrID == string.Empty ? null : seriesAttribs.CommonNumDcsrID)));
                        update.Terms.Add(new UpdateTerm("heCommonNumType", update.ParameterValue(seriesAttribs.CommonNumType)));
                        update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heID"), update.ParameterValue(id), CompareOperator.Equal));
                        AppContext.Db.SqlOmExecuteNonQuery(update);
                    }
                }
                catch (Exception ex) { logger.Merge(poActionLogger.CreateFromException(ex)); }
            }
            return logger;
        }

        /// <summary>
        /// Rewrites the SQL of custom reports listed in
        /// InitialData/&lt;language&gt;/&lt;systemFolder&gt;/POCUSTOMREPORTS.xml that already exist
        /// in POCUSTOMREPORTS, replacing the server and database placeholder tokens. Nothing
        /// happens unless a table whose upper-cased name equals tableName exists, so tableName must
        /// be upper-case, and LoadInitialParams succeeds.
        /// </summary>
        [poObjectMethod("sImportCustomReports", poObjectMethodKind.Server, false)]
        private poActionLogger sImportCustomReports(string systemName, string tableName, bool migrateCompany, string systemFolder, string hostName, string databaseName)
        {
            var logger = new poActionLogger();
            try
            {
                var objPath = this.AppContext.CallObjectMethod<poDataObjectsGetPath>("Hercules", "SoftwareConnection", "GetPath");
                var objects = this.AppContext.CallObjectMethod<poDataObjectsStorage>("Hercules", "SoftwareConnection", "Get", objPath);

                IpoDbSchema dbSchema = this.AppContext.Db.Services.GetService<IpoDbSchema>();
                if (dbSchema.GetTableNames().FirstOrDefault(p => p.ToUpper() == tableName) == null)
                    return logger;

                var entity = this.AppContext.GetService<IpoDbSchemaFactory>().GetDbTable(tableName);
                if (!dbSchema.LoadInitialParams("Hercules", entity, true, "seBusiness"))
                    return logger;

                string currentUser = this.AppContext.Info.UserID;

                // The alias comes from local configuration in standalone mode, otherwise from the
                // data center service.
                poDatabaseAlias dbAlias = null;
                if (poDataCenter.Instance.DCType == poDataCenterType.Standalone)
                {
                    dbAlias = poConfigFactory.Instance.Create<poDatabaseAlias>().Get(this.AppContext.Info.DatabaseAlias);
                }
                else
                {
                    dbAlias = poDataCenter.Instance.GetService<poDatabasesAliasesDCService>(this.AppContext).Get(this.AppContext.Info.DatabaseAlias);
                }
                // Data Source is read from the alias connection string through
                // DbConnectionStringBuilder.
                var catAliasServerSetting = Convert.ToString(new System.Data.Common.DbConnectionStringBuilder { ConnectionString = dbAlias.ConnectionString }["Data Source"]);
                // True when hostName equals that data source, ignoring case.
                bool hostNameChanged = (hostName.Equals(catAliasServerSetting, StringComparison.InvariantCultureIgnoreCase));

                var query = new poSelectQuery("poSys");
                query.AddColumns("poValStr");
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("poKey"), query.ParameterValue("Application Language"), CompareOperator.Equal));
                var language = AppContext.Db.SqlOmExecuteScalar<string>(query);

                var lookupTable = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", language, systemFolder, "POCUSTOMREPORTS.xml");
                DataSet xmlDataSet = new DataSet();

                // All existing report rows are loaded with poID as primary key so Rows.Find can
                // match the XML rows; reports only in the file are skipped.
                DataSet dss = AppContext.Db.ExecuteResultSet($"select * from POCUSTOMREPORTS", new poDbCommandArgs());

                xmlDataSet.ReadXml(lookupTable);
                dss.Tables[0].TableName = "POCUSTOMREPORTS";
                dss.Tables[0].PrimaryKey = new DataColumn[] { dss.Tables[0].Columns["poID"] };

                foreach (DataRow dr in xmlDataSet.Tables[0].Rows)
                {
                    var lookup = dss.Tables[0].Rows.Find(dr["poID"]);

                    if (lookup != null)
                    {
                        // Only the first table's SQL of each definition is rewritten.
                        poCustomReportDefinition definition = poSys.Deserialize<poCustomReportDefinition>((byte[])dr["PODATA"], true);
                        var oldSql = definition.Tables[0].SQL;
                        var newSql = "";
                        // When hostNameChanged is true the bracketed server token and its
                        // following dot are removed and only the database token replaced;
                        // otherwise both tokens are replaced with hostName and databaseName.
                        if (hostNameChanged)
                        {
                            newSql = oldSql.Replace("[#$@!Server!@$#].", "").Replace("#$@!DB!@$#", databaseName);
                        }
                        else
                        {
                            newSql = oldSql.Replace("#$@!Server!@$#", hostName).Replace("#$@!DB!@$#", databaseName);
                        }
                        // Only changed definitions are written back, stamped with the current user
                        // as creator and updater; SaveDataSet runs once if any row changed.
                        if (!oldSql.Equals(newSql))
                        {
                            definition.Tables[0].SQL = newSql;

                            lookup.BeginEdit();
                            lookup["PODATA"] = poSys.Serialize(definition, true);
                            lookup["POCREATIONUSRSID"] = currentUser;
                            lookup["POUPDATEUSRSID"] = currentUser;
                            lookup.EndEdit();
                        }
                    }
                }
                if (dss.HasChanges())
                    AppContext.Db.SaveDataSet(dss);
            }
            catch (Exception ex) { logger.Merge(ex); }
            return logger;
        }

        /// <summary>
        /// Adds an error when no fiscal year of the current company starts on StartDateFisc; query
        /// errors are merged into the logger.
        /// </summary>
        [poObjectMethod("sCheckStartDateFiscalYear", poObjectMethodKind.Server, false)]
        private poActionLogger sCheckStartDateFiscalYear(DateTime StartDateFisc)
        {
            poActionLogger logger = new poActionLogger();
            try{
            poSelectQuery query = new poSelectQuery("HEFISCALYEAR");
            query.AddColumns("HESTARTDATE");
            var compID = this.AppContext.GetService<heSystemParams>().CurrentCompanyID;
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HECOMPID"), query.ParameterValue(compID), CompareOperator.Equal));
            var dsData = AppContext.Db.SqlOmExecuteResultSet(query);
            // The match uses DataTable.Select with the date's ToString text in the current
            // culture.
            if ((dsData.Tables[0].Select($"HESTARTDATE = '{StartDateFisc.ToString()}'").Count()) == 0)
            {
                logger.AddError("Migration start date does not match any fiscal year's start date!");
                return logger;
            }
            }
            catch(Exception ex) { logger.Merge(ex); }
            return logger;
        }

        /// <summary>
        /// Reads every run record in sedfProcesses, including the serialized setup in HEDATA.
        /// </summary>
        [poObjectMethod("sGetSedfProcesses", poObjectMethodKind.Server, false)]
        private DataSet sGetSedfProcesses()
        {
            poSelectQuery query = new poSelectQuery("sedfProcesses");
            query.AddColumns(query.BaseTable, "HEID", "HESYSTEMTYPE", "HECOMPLETED", "HESTEP", "HEEXTCOMPID", "HECOMPID", "HESTARTDATE", "HEENDDATE", "HEDATA");
            return AppContext.Db.SqlOmExecuteResultSet(query);
        }

        /// <summary>
        /// Creates a run record for the current company with step 0, not completed, HEENDDATE set
        /// to now and the serialized setup, and returns its new id. Insert errors go into a local
        /// logger that is not returned, so the id comes back either way.
        /// </summary>
        [poObjectMethod("sInsertSedfProcess", poObjectMethodKind.Server, false)]
        private string sInsertSedfProcess(sedfSystemSetup setup)
        {
            var logger = new poActionLogger();
            var result = poSys.SequentialGuid();
            try
            {
                var insert = new poInsertQuery("sedfProcesses");
                insert.Terms.Add(new UpdateTerm("HEID", insert.ParameterValue(result)));
                insert.Terms.Add(new UpdateTerm("HESYSTEMTYPE", insert.ParameterValue(setup.SystemType)));
                insert.Terms.Add(new UpdateTerm("HECOMPLETED", insert.ParameterValue(0)));
                insert.Terms.Add(new UpdateTerm("HESTEP", insert.ParameterValue(0)));
                insert.Terms.Add(new UpdateTerm("HECOMPID", insert.ParameterValue(this.AppContext.GetService<heSystemParams>().CurrentCompanyID)));
                insert.Terms.Add(new UpdateTerm("HEENDDATE", insert.ParameterValue(DateTime.Now)));
                // HEDATA holds the setup serialized by poSys.Serialize; sUpdateSedfProcess
                // replaces it at each step.
                insert.Terms.Add(new UpdateTerm("HEDATA", insert.ParameterValue(poSys.Serialize(setup, true))));
                AppContext.Db.SqlOmExecuteNonQuery(insert);
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
                logger.Validate();
            }
            return result;
        }

        /// <summary>
        /// Stores the step reached and the serialized setup, and copies company id and date
        /// parameters from QueryParams into the record. The company parameter is "CompanyId" for
        /// two system types and "COMPANYID" for sedfSystemType.Control; an empty value leaves its
        /// column unchanged.
        /// </summary>
        [poObjectMethod("sUpdateSedfProcess", poObjectMethodKind.Server, false)]
        private poActionLogger sUpdateSedfProcess(sedfSystemSetup setup, short step, string id)
        {
            var logger = new poActionLogger();
            try
            {
                var update = new poUpdateQuery("sedfProcesses");
                update.Terms.Add(new UpdateTerm("HESTEP", update.ParameterValue(step)));
                update.Terms.Add(new UpdateTerm("HEDATA", update.ParameterValue(poSys.Serialize(setup, true))));
                if (setup.SystemType == sedfSystemType.Atlantis)
                {
                    // SingleOrDefault followed by ParamValue throws when the parameter is absent
                    // or repeated; the exception is returned in the logger and no update runs.
                    if (!string.IsNullOrEmpty(setup.QueryParams.SingleOrDefault(p => p.ParamName == "CompanyId").ParamValue))
                        update.Terms.Add(new UpdateTerm("HEEXTCOMPID", update.ParameterValue(setup.QueryParams.SingleOrDefault(p => p.ParamName == "CompanyId").ParamValue)));
                    if (!string.IsNullOrEmpty(setup.QueryParams.SingleOrDefault(p => p.ParamName == "dateFrom").ParamValue))
                        update.Terms.Add(new UpdateTerm("HESTARTDATE", update.ParameterValue(setup.QueryParams.SingleOrDefault(p => p.ParamName == "dateFrom").ParamValue)));
                }
                if (setup.SystemType == sedfSystemType.WinEra)
                {
                    if (!string.IsNullOrEmpty(setup.QueryParams.SingleOrDefault(p => p.ParamName == "CompanyId").ParamValue))
                        update.Terms.Add(new UpdateTerm("HEEXTCOMPID", update.ParameterValue(setup.QueryParams.SingleOrDefault(p => p.ParamName == "CompanyId").ParamValue)));
                }
                if (setup.SystemType == sedfSystemType.Control)
                {
                    if (!string.IsNullOrEmpty(setup.QueryParams.SingleOrDefault(p => p.ParamName == "COMPANYID").ParamValue))
                        update.Terms.Add(new UpdateTerm("HEEXTCOMPID", update.ParameterValue(setup.QueryParams.SingleOrDefault(p => p.ParamName == "COMPANYID").ParamValue)));
                }
                // dateTo applies to every system type and sets HEENDDATE.
                if (!string.IsNullOrEmpty(setup.QueryParams.SingleOrDefault(p => p.ParamName == "dateTo").ParamValue))
                    update.Terms.Add(new UpdateTerm("HEENDDATE", update.ParameterValue(setup.QueryParams.SingleOrDefault(p => p.ParamName == "dateTo").ParamValue)));
                update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), update.ParameterValue(id), CompareOperator.Equal));
                AppContext.Db.SqlOmExecuteNonQuery(update);
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
            }
            return logger;
        }

        /// <summary>
        /// An empty or null id deletes every record through a HEID IS NOT NULL condition; otherwise
        /// only the matching record.
        /// </summary>
        [poObjectMethod("sDeleteProcess", poObjectMethodKind.Server, false)]
        private poActionLogger sDeleteProcess(string id)
        {
            var logger = new poActionLogger();
            try
            {
                var delete = new poDeleteQuery("SEDFPROCESSES");
                if (!string.IsNullOrEmpty(id))
                    delete.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), delete.ParameterValue(id), CompareOperator.Equal));
                else
                    delete.WhereClause.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("HEID")));
                AppContext.Db.SqlOmExecuteNonQuery(delete);
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
            }
            return logger;
        }

        /// <summary>
        /// HECOMPLETED becomes 1 when the_sys_is_ok is true, else 0, for the record whose HEID is
        /// the_current_proce_ii.
        /// </summary>
        [poObjectMethod("sChangeProcessStatus", poObjectMethodKind.Server, false)]
        private poActionLogger sChangeProcessStatus(string the_current_proce_ii, bool the_sys_is_ok)
        {
            var logger = new poActionLogger();
            try
            {
                var update = new poUpdateQuery("SEDFPROCESSES");
                update.Terms.Add(new UpdateTerm("HECOMPLETED", the_sys_is_ok ? update.ParameterValue(1) : update.ParameterValue(0)));
                update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEID"), update.ParameterValue(the_current_proce_ii), CompareOperator.Equal));
                AppContext.Db.SqlOmExecuteNonQuery(update);
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
            }
            return logger;
        }

        /// <summary>
        /// Deletes all thesaurus rows; the HEID IS NOT NULL term matches every row that has a key.
        /// </summary>
        [poObjectMethod("sClearThesaurusTable", poObjectMethodKind.Server, false)]
        private poActionLogger sClearThesaurusTable()
        {
            var logger = new poActionLogger();
            try
            {
                var delete = new poDeleteQuery("SEDFTHESAURUS");
                delete.WhereClause.Terms.Add(WhereTerm.CreateIsNotNull(SqlExpression.Field("HEID")));
                AppContext.Db.SqlOmExecuteNonQuery(delete);
            }
            catch (Exception ex)
            {
                logger.Merge(ex);
            }
            return logger;
        }

        /// <summary>
        /// Full thesaurus ordered by HEID; sExportThesaurus writes it to XML.
        /// </summary>
        [poObjectMethod("sGetThesaurusData", poObjectMethodKind.Server, false)]
        protected DataSet sGetThesaurusData()
        {
            poSelectQuery query = new poSelectQuery("SEDFTHESAURUS");
            query.AddColumns(query.BaseTable, "*");
            query.OrderByTerms.Add(new OrderByTerm("HEID"));
            return AppContext.Db.SqlOmExecuteResultSet(query);
        }

        /// <summary>
        /// Same paging rule as sGetEntityData: pageLength &gt; recCount returns all rows, else
        /// currentPage is made zero-based for RenderPage, so page 3 becomes index 2.
        /// </summary>
        [poObjectMethod("sGetThesaurusPagedData", poObjectMethodKind.Server, false)]
        protected DataSet sGetThesaurusPagedData(int currentPage, int pageLength, int recCount)
        {
            poSelectQuery query = new poSelectQuery("SEDFTHESAURUS", "ent");
            query.AddColumns(query.BaseTable, "HEID", "HESOURCENAME", "HETARGETNAME");
            query.OrderByTerms.Add(new OrderByTerm("HEID"));
            if (pageLength > recCount)
                return AppContext.Db.SqlOmExecuteResultSet(query);
            var q = AppContext.Db.SqlOmRender.RenderPage(currentPage - 1, pageLength, recCount, query);
            return AppContext.Db.ExecuteResultSet(q, query.Args);
        }

        /// <summary>
        /// Counts by loading the rows and counting them in memory.
        /// </summary>
        [poObjectMethod("sGetThesaurusDataCount", poObjectMethodKind.Server, false)]
        protected int sGetThesaurusDataCount()
        {
            poSelectQuery query = new poSelectQuery("SEDFTHESAURUS");
            query.AddColumns(query.BaseTable, "HEID", "HESOURCENAME", "HETARGETNAME");
            return AppContext.Db.SqlOmExecuteResultSet(query).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Joins the thesaurus to the lookup query of provider, used as a subquery named plData.
        /// Forward: thesaurus target equals the lookup's Item2 column and source equals
        /// SourceValue; isReverse swaps source and target in both. StorePylonID selects the
        /// lookup's HEID instead of Item2 as the returned value.
        /// </summary>
        [poObjectMethod("sGetThesaurusMappedData", poObjectMethodKind.Server, false)]
        protected DataSet sGetThesaurusMappedData(string provider, string Item2, string SourceValue, bool StorePylonID, bool isReverse)
        {
            poSelectQuery lookupDs = poDbTableLookUpArray.GetQuery(AppContext, provider);
            lookupDs.OrderByTerms.Clear();

            poSelectQuery query = new poSelectQuery("SEDFTHESAURUS", "thes");
            // The lookup's parameters are copied into the outer query so they bind once it is
            // embedded as a subquery.
            query.Args.AddRange(lookupDs.Args);

            FromTerm subTable = FromTerm.SubQuery(lookupDs, "plData");
            string newItem2 = StorePylonID ? "HEID" : Item2;

            if (!isReverse)
            {
                // The inner join keeps only thesaurus rows whose target value exists in the
                // lookup.
                query.FromClause.Join(JoinType.InnerJoin, query.BaseTable, subTable, "heTargetName", Item2);
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heSourceName", query.BaseTable), SqlExpression.String(SourceValue), CompareOperator.Equal));
                if (!StorePylonID)
                {
                    query.AddColumns(subTable, newItem2 + ";HETARGETNAME", "HEID");
                    query.AddColumns(query.BaseTable, "HESOURCENAME");
                }
                else
                {
                    query.AddColumns(subTable, newItem2 + ";HEID");
                    query.AddColumns(query.BaseTable, "HESOURCENAME", "HETARGETNAME");
                }

            }
            else
            {
                // Reverse direction joins on the source name and filters by target name.
                query.FromClause.Join(JoinType.InnerJoin, query.BaseTable, subTable, "heSourceName", Item2);
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("heTargetName", query.BaseTable), SqlExpression.String(SourceValue), CompareOperator.Equal));
                if (!StorePylonID)
                {
                    query.AddColumns(subTable, newItem2 + ";HETARGETNAME", "HEID");
                    query.AddColumns(query.BaseTable, "HETARGETNAME;HESOURCENAME");
                }
                else
                {
                    query.AddColumns(subTable, newItem2 + ";HEID");
                    query.AddColumns(query.BaseTable, "HETARGETNAME;HESOURCENAME", "HESOURCENAME;HETARGETNAME");
                }
            }
            return AppContext.Db.SqlOmExecuteResultSet(query);
        }

        /// <summary>
        /// Inserts each pair only when neither the same source-target pair nor its reverse is
        /// stored. Example: with A to B stored, both A to B and B to A are skipped, while A to C is
        /// inserted with a new sequential id.
        /// </summary>
        [poObjectMethod("sInsertThesaurus", poObjectMethodKind.Server, false)]
        protected void sInsertThesaurus(Dictionary<string, string> thesaurusDic)
        {
            foreach (var pair in thesaurusDic)
            {
                var query = new poSelectQuery("sedfThesaurus");
                var table = FromTerm.Table("SEDFTHESAURUS");
                query.AddColumn("HESOURCENAME", table);
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HESOURCENAME"), query.ParameterValue(pair.Key), CompareOperator.Equal));
                query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HETARGETNAME"), query.ParameterValue(pair.Value), CompareOperator.Equal));
                if (heSys.Count(AppContext.Db.SqlOmExecuteResultSet(query)) == 0)
                {
                    // The same query is reused with the values swapped to test the reverse pair.
                    query.WherePhrase.Terms.Clear();
                    query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HETARGETNAME"), query.ParameterValue(pair.Key), CompareOperator.Equal));
                    query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HESOURCENAME"), query.ParameterValue(pair.Value), CompareOperator.Equal));
                    if (heSys.Count(AppContext.Db.SqlOmExecuteResultSet(query)) == 0)
                    {
                        var insert = new poInsertQuery("sedfThesaurus");
                        insert.Terms.Add(new UpdateTerm("HEID", insert.ParameterValue(poSys.SequentialGuid())));
                        insert.Terms.Add(new UpdateTerm("HESOURCENAME", insert.ParameterValue(pair.Key)));
                        insert.Terms.Add(new UpdateTerm("HETARGETNAME", insert.ParameterValue(pair.Value)));
                        AppContext.Db.SqlOmExecuteNonQuery(insert);
                    }
                }
            }
        }
    }
}
