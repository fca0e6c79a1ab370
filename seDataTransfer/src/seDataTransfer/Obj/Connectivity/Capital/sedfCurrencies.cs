/*
 * Reads currencies from CURRENTABLE. After the base auto-mapping, it fills an empty HEPYLONNAME on
 * each staged currency from the heCurrencies row whose HEISOSYMBOL equals its code. AutoMapEntity
 * merges the base log, builds a join query, copies HENAME into HEPYLONNAME in memory and saves the
 * changed rows back.
 */
using System;
using System.Data;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCurrencies")]
	public class sedfCurrencies : seDataTransfer.Obj.Connectivity.Entities.sedfCurrenciesBase
	{


		public override void Init()
		{
			base.Init();
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT
                      CURRENTABLE.xnCurrenId  AS HECURRID
                     ,CURRENTABLE.xnCode AS HECURRCODE
                    , CURRENTABLE.xnDescr AS HECURRDESCR
                    FROM CURRENTABLE";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HECURRCODE");
			Properties.NormalizeColumns.Add("HECURRDESCR");
		}

		public override poActionLogger AutoMapEntity()
		{
			poActionLogger activityBucket = new poActionLogger();
			activityBucket.Merge(base.AutoMapEntity());

			// Without a provider name or an entity mapping, the base log is returned and nothing
			// is filled.
			if (poSys.IsNull(Properties.ProviderName) || Properties.EntityMapping == null)
				return activityBucket;

			//Special mapping, two columns. Update only if Empty
			poSelectQuery sq = new poSelectQuery(Properties.TableName, "tbl");
			FromTerm plData = FromTerm.Table("heCurrencies", "pldata");

			// The inner join leaves out staged rows with no heCurrencies row of matching symbol.
			// The IS NULL filter skips rows that already have a name, so a rerun never overwrites
			// them. Example: a row with HECURRCODE EUR and a null HEPYLONNAME takes the HENAME of
			// the heCurrencies row whose HEISOSYMBOL is EUR.
			sq.FromClause.Join(JoinType.Inner, sq.BaseTable, plData, "HECURRCODE", "HEISOSYMBOL");
			sq.WherePhrase.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.Field("HEPYLONNAME")));

			sq.AddColumns(sq.BaseTable, "HEID", "HEPYLONNAME");
			sq.AddColumns(plData, "HENAME");

			DataSet rs = AppContext.Db.SqlOmExecuteResultSet(sq);
			if (rs == null || rs.Tables.Count == 0 || rs.Tables[0].Rows.Count == 0)
				return activityBucket;

			// MappedCount grows by the number of rows filled. The result table gets the staging
			// table's name and the heID key before it is saved.
			Properties.MappedCount += rs.Tables[0].Rows.Count;
			rs.Tables[0].TableName = Properties.TableName;
			rs.Tables[0].PrimaryKey = new DataColumn[] { rs.Tables[0].Columns["heID"] };
			foreach (DataRow dr in rs.Tables[0].Rows)
			{
				dr["HEPYLONNAME"] = dr["HENAME"];
				dr.EndEdit();
			}
			AppContext.Db.SaveDataSet(rs);

			return activityBucket;
		}
	}
}
