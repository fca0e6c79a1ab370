// Stands in for Poseidon's database facade (IpoAppContext.Db) over the host's SQLite database:
// SqlOM queries rendered for SQLite with their Args bound, literal SQL run as written, and
// DataSet saving by primary key.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;
using Reeb.SqlOM.Render;

namespace Poseidon.Libs.Db
{
	public partial class poDb : IDisposable
	{
		private SqliteConnection connection;
		private SqliteTransaction transaction;

		public poDb(string connectionString)
		{
			ConnectionString = connectionString;
			Services = new poDbServices(this);
		}

		public string ConnectionString { get; }
		public poDbType DbType => poDbType.SQLite;
		public SqliteRenderer SqlOmRender { get; } = new SqliteRenderer();
		public poDbServices Services { get; }

		/// <summary>Raised with the text of every command before it runs.</summary>
		public event Action<string> CommandExecuting;

		private SqliteConnection Connection
		{
			get
			{
				if (connection == null)
				{
					connection = new SqliteConnection(ConnectionString);
					connection.Open();
				}
				return connection;
			}
		}

		private SqliteCommand CreateCommand(string sql, poDbCommandArgs args)
		{
			CommandExecuting?.Invoke(sql);
			var command = Connection.CreateCommand();
			command.CommandText = sql;
			command.Transaction = transaction;
			if (args != null)
				foreach (var arg in args)
					command.Parameters.Add(new SqliteParameter(arg.Key, arg.Value ?? DBNull.Value));
			return command;
		}

		public DataSet ExecuteResultSet(string sql, poDbCommandArgs args)
		{
			var dataSet = new DataSet();
			using (var command = CreateCommand(sql, args))
			using (var adapter = new SqliteDataAdapter(command))
				adapter.Fill(dataSet);
			return dataSet;
		}

		public int ExecuteNonQuery(string sql, poDbCommandArgs args)
		{
			using (var command = CreateCommand(sql, args))
				return command.ExecuteNonQuery();
		}

		public object ExecuteScalar(string sql, poDbCommandArgs args)
		{
			using (var command = CreateCommand(sql, args))
				return command.ExecuteScalar();
		}

		public DataSet SqlOmExecuteResultSet(poSelectQuery query)
		{
			return ExecuteResultSet(SqlOmRender.RenderSelect(query), query.Args);
		}

		public object SqlOmExecuteScalar(poSelectQuery query)
		{
			return ExecuteScalar(SqlOmRender.RenderSelect(query), query.Args);
		}

		/// <summary>The first column of the first row as T; default(T) when there is none or it is NULL.</summary>
		public T SqlOmExecuteScalar<T>(poSelectQuery query)
		{
			object value = SqlOmExecuteScalar(query);
			if (value == null || value is DBNull)
				return default(T);
			if (value is T)
				return (T)value;
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		public int SqlOmExecuteNonQuery(poUpdateQuery query)
		{
			return ExecuteNonQuery(SqlOmRender.RenderUpdate(query), query.Args);
		}

		public int SqlOmExecuteNonQuery(poInsertQuery query)
		{
			return ExecuteNonQuery(SqlOmRender.RenderInsert(query), query.Args);
		}

		public int SqlOmExecuteNonQuery(poDeleteQuery query)
		{
			return ExecuteNonQuery(SqlOmRender.RenderDelete(query), query.Args);
		}

		/// <summary>
		/// Writes the changed rows of each table back to the database table of the DataTable's name,
		/// matching rows by the DataTable's PrimaryKey, in one transaction.
		/// </summary>
		public void SaveDataSet(DataSet dataSet)
		{
			transaction = Connection.BeginTransaction();
			try
			{
				foreach (DataTable table in dataSet.Tables)
					SaveTable(table);
				transaction.Commit();
			}
			catch
			{
				transaction.Rollback();
				throw;
			}
			finally
			{
				transaction = null;
			}
			dataSet.AcceptChanges();
		}

		private void SaveTable(DataTable table)
		{
			List<DataRow> changed = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged).ToList();
			if (changed.Count == 0)
				return;
			DataColumn[] key = table.PrimaryKey;
			if (key.Length == 0)
				throw new InvalidOperationException("SaveDataSet: the table " + table.TableName + " has no primary key.");
			// Only the columns the database table has are written (a result set may carry computed ones).
			var stored = new HashSet<string>(ExecuteResultSet("SELECT * FROM [" + table.TableName + "] WHERE 0 = 1", null).Tables[0].Columns
				.Cast<DataColumn>().Select(c => c.ColumnName), StringComparer.OrdinalIgnoreCase);
			List<DataColumn> columns = table.Columns.Cast<DataColumn>().Where(c => stored.Contains(c.ColumnName)).ToList();
			foreach (DataRow row in changed)
			{
				switch (row.RowState)
				{
					case DataRowState.Added:
						var insert = new poInsertQuery(table.TableName);
						foreach (DataColumn column in columns)
							insert.Terms.Add(new UpdateTerm(column.ColumnName, insert.ParameterValue(row[column])));
						SqlOmExecuteNonQuery(insert);
						break;
					case DataRowState.Modified:
						var update = new poUpdateQuery(table.TableName);
						foreach (DataColumn column in columns)
							update.Terms.Add(new UpdateTerm(column.ColumnName, update.ParameterValue(row[column])));
						foreach (DataColumn column in key)
							update.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field(column.ColumnName), update.ParameterValue(row[column, DataRowVersion.Original]), CompareOperator.Equal));
						SqlOmExecuteNonQuery(update);
						break;
					case DataRowState.Deleted:
						var delete = new poDeleteQuery(table.TableName);
						foreach (DataColumn column in key)
							delete.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field(column.ColumnName), delete.ParameterValue(row[column, DataRowVersion.Original]), CompareOperator.Equal));
						SqlOmExecuteNonQuery(delete);
						break;
				}
			}
		}

		public void Dispose()
		{
			connection?.Dispose();
			connection = null;
		}
	}
}
