// Stands in for Poseidon's poUpdateQuery, poInsertQuery and poDeleteQuery: SqlOM queries whose
// values go in as parameters (Args); the host's Db renders and runs them.
using Reeb.SqlOM;

namespace Poseidon.Libs.Base.SqlOM
{
	public partial class poUpdateQuery : UpdateQuery
	{
		public poUpdateQuery(string tableName) : base(tableName)
		{
		}

		public poDbCommandArgs Args { get; } = new poDbCommandArgs();

		public SqlExpression ParameterValue(object value)
		{
			return Args.AddParameter(value);
		}
	}

	public partial class poInsertQuery : InsertQuery
	{
		public poInsertQuery(string tableName) : base(tableName)
		{
		}

		public poDbCommandArgs Args { get; } = new poDbCommandArgs();

		public SqlExpression ParameterValue(object value)
		{
			return Args.AddParameter(value);
		}
	}

	public partial class poDeleteQuery : DeleteQuery
	{
		public poDeleteQuery(string tableName) : base(tableName)
		{
		}

		public poDbCommandArgs Args { get; } = new poDbCommandArgs();

		public SqlExpression ParameterValue(object value)
		{
			return Args.AddParameter(value);
		}
	}
}
