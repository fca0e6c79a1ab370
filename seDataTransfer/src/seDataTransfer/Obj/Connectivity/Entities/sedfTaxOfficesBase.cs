/*
 * Configures the "TaxOfficeReplacements" entity on the active heTaxOffices records and captions
 * its columns. AutoMapEntity runs the base mapping first. It then links each still-unmapped staged
 * row to a tax office, either by exact name or by finding that name inside the office's remarks. A
 * link is accepted only when exactly one office matches, and the office name is written into
 * HEPYLONNAME.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Class: <b>sedfTaxOfficesBase</b>
    /// </summary>
    public class sedfTaxOfficesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The entity name differs from the provider table heTaxOffices, and the provider
            // string ends in "default.Active" rather than "default".
            Properties.Name = "TaxOfficeReplacements";
            Properties.Description = seResources.sTaxOffices;
            Properties.InitProvider("Hercules;heTaxOffices;default.Active");
            // Item1 (HEDOYNAME) is the staged column that the join in AutoMapEntity compares
            // against tax office data.
            Properties.EntityMapping = new Tuple<string, string>("HEDOYNAME", "HENAME");
            Properties.ExecOrder = 30;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEDOYCODE", seCaptions.sCode);
            captions.Add("HEDOYNAME", seCaptions.sName);
            captions.Add("HEPHONE", seCaptions.sPhone);
            captions.Add("HEZIP", seCaptions.sPostalcode);
            captions.Add("HEADDRESS", seCaptions.sAddress);
            captions.Add("HESTREET", seCaptions.sStreet);
            captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            captions.Add("HEREMARKS", seCaptions.sRemarks);
            captions.Add("HEACTIVE", seCaptions.sActive);

            Properties.Captions = captions;
        }

        /// <summary>
        /// Mapping and resolving entity.
        /// </summary>
        public override poActionLogger AutoMapEntity()
        {
            poActionLogger logger = new poActionLogger();
            // Base mapping results are merged first, so they are kept even when the extra matching
            // below returns early.
            logger.Merge(base.AutoMapEntity());

            // Without a provider or an EntityMapping pair, the join below could not be built, so
            // only the base result is returned.
            if (poSys.IsNull(Properties.ProviderName) || Properties.EntityMapping == null)
            {
                return logger;
            }

            var query = new Poseidon.Libs.Base.SqlOM.poSelectQuery(Properties.TableName, "tbl");
            var tab = Reeb.SqlOM.FromTerm.Table("heTaxOffices", "pldata");

            // The OR clause links a staged row to an office when its HEDOYNAME equals the office
            // HENAME, or when the office HEREMARKS contains it (LIKE '%name%').
            Reeb.SqlOM.WhereClause whereJoin = new Reeb.SqlOM.WhereClause(Reeb.SqlOM.WhereClauseRelationship.Or);
            whereJoin.Terms.Add(Reeb.SqlOM.WhereTerm.CreateCompare(Reeb.SqlOM.SqlExpression.Field(Properties.EntityMapping.Item1, query.BaseTable), Reeb.SqlOM.SqlExpression.Field("HENAME", tab), Reeb.SqlOM.CompareOperator.Equal));
            whereJoin.Terms.Add(Reeb.SqlOM.WhereTerm.CreateCompare(Reeb.SqlOM.SqlExpression.Field("HEREMARKS", tab), Reeb.SqlOM.SqlExpression.Raw(query.GetConcatenationValue(AppContext, new List<string>{"'%'", "tbl." + Properties.EntityMapping.Item1, "'%'"})), Reeb.SqlOM.CompareOperator.Like));

            query.FromClause.Join(Reeb.SqlOM.JoinType.Inner, query.BaseTable, tab, whereJoin);
            // Only rows with no HEPYLONNAME yet are considered, so existing mappings are not
            // overwritten.
            query.WherePhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateIsNull(Reeb.SqlOM.SqlExpression.Field("HEPYLONNAME")));
            query.AddColumns(query.BaseTable, new string[] { "HEID", "HEPYLONNAME" });
            query.Columns.Add(new Reeb.SqlOM.SelectColumn("HENAME", tab, "HENAME", Reeb.SqlOM.SqlAggregationFunction.Min));
            // Grouping by staged row with HAVING COUNT = 1 keeps only rows that joined to exactly
            // one office, so MIN(HENAME) is that office's name. A staged name that matches two
            // offices, by name or by remarks, is dropped and left unmapped.
            query.GroupByTerms.Add(new Reeb.SqlOM.GroupByTerm("HEID", query.BaseTable));
            query.GroupByTerms.Add(new Reeb.SqlOM.GroupByTerm("HEPYLONNAME"));
            query.HavingPhrase.Terms.Add(Reeb.SqlOM.WhereTerm.CreateCompare(Reeb.SqlOM.SqlExpression.Function(Reeb.SqlOM.SqlAggregationFunction.Count, Reeb.SqlOM.SqlExpression.Field("heID", query.BaseTable)), query.ParameterValue(1), Reeb.SqlOM.CompareOperator.Equal));

            DataSet existingData = AppContext.Db.SqlOmExecuteResultSet(query);
            if (existingData == null || existingData.Tables.Count == 0 || existingData.Tables[0].Rows.Count == 0)
            {
                return logger;
            }

            // MappedCount is increased by the rows found, before SaveDataSet runs.
            Properties.MappedCount += existingData.Tables[0].Rows.Count;
            existingData.Tables[0].TableName = Properties.TableName;
            existingData.Tables[0].PrimaryKey = new DataColumn[] { existingData.Tables[0].Columns["heID"] };

            foreach (DataRow row in existingData.Tables[0].Rows)
            {
                // The matched office name, not an ID, becomes the staged row's HEPYLONNAME.
                row["HEPYLONNAME"] = row["HENAME"];
                row.EndEdit();
            }

            AppContext.Db.SaveDataSet(existingData);

            return logger;
        }
    }
}
