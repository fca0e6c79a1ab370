// Stands in for Poseidon's poSelectQuery: a SqlOM SELECT on a base table whose values go in as
// parameters (Args); the host's Db renders and runs it.
using Reeb.SqlOM;

namespace Poseidon.Libs.Base.SqlOM
{
	public partial class poSelectQuery : SelectQuery
	{
		public poSelectQuery(string tableName) : this(tableName, null)
		{
		}

		public poSelectQuery(string tableName, string alias)
		{
			FromClause.BaseTable = FromTerm.Table(tableName, alias);
		}

		public FromTerm BaseTable => FromClause.BaseTable;

		public poDbCommandArgs Args { get; } = new poDbCommandArgs();

		public SqlExpression ParameterValue(object value)
		{
			return Args.AddParameter(value);
		}

		public void AddColumn(string fieldName, FromTerm table)
		{
			Columns.Add(new SelectColumn(fieldName, table));
		}

		public void AddColumns(params string[] fieldNames)
		{
			foreach (string fieldName in fieldNames)
				AddColumn(fieldName, BaseTable);
		}
	}
}
