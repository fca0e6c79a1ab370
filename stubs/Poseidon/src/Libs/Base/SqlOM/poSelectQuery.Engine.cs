// Stands in for Poseidon's poSelectQuery: columns of any table ("field;alias"), COALESCE and
// concatenation for the host's database, and the one-value select.
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base.Interfaces;
using Reeb.SqlOM;
using Reeb.SqlOM.Render;

namespace Poseidon.Libs.Base.SqlOM
{
	public partial class poSelectQuery
	{
		/// <summary>Adds each field of table; "field;alias" gives the column that alias.</summary>
		public void AddColumns(FromTerm table, params string[] fieldNames)
		{
			foreach (string fieldName in fieldNames)
			{
				string[] parts = fieldName.Split(';');
				AddColumn(parts[0], table, parts.Length > 1 ? parts[1] : null);
			}
		}

		public void AddColumn(string fieldName, FromTerm table, string alias)
		{
			Columns.Add(new SelectColumn(fieldName, table, alias));
		}

		/// <summary>COALESCE(first, second) in the SQL of the context's database.</summary>
		public string GetCoalesceExpression(IpoAppContext appContext, SqlExpression first, SqlExpression second)
		{
			var renderer = new SqliteRenderer();
			return "COALESCE(" + renderer.RenderExpression(first) + ", " + renderer.RenderExpression(second) + ")";
		}

		public void AddCoalesceColumn(IpoAppContext appContext, SqlExpression first, SqlExpression second, string alias)
		{
			Columns.Add(new SelectColumn(SqlExpression.Raw(GetCoalesceExpression(appContext, first, second)), alias));
		}

		/// <summary>The SQL parts (literals or columns) concatenated in the SQL of the context's database.</summary>
		public string GetConcatenationValue(IpoAppContext appContext, List<string> parts)
		{
			return "(" + string.Join(" || ", parts) + ")";
		}

		/// <summary>The field of the first row of table whose whereField equals value; default when none.</summary>
		public static T Select<T>(IpoAppContext appContext, string tableName, string field, string whereField, string value)
		{
			var query = new poSelectQuery(tableName);
			query.AddColumns(field);
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field(whereField), query.ParameterValue(value), CompareOperator.Equal));
			query.Top = 1;
			return appContext.Db.SqlOmExecuteScalar<T>(query);
		}
	}
}
