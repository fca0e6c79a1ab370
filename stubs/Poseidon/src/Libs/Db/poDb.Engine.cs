// Stands in for Poseidon's database facade: a second connection to the same database, and the
// bulk insert of a DataTable's rows into the table of its name.
using System;
using System.Data;
using System.Linq;
using Poseidon.Libs.Base.SqlOM;

namespace Poseidon.Libs.Db
{
	public partial class poDb
	{
		public poDb Clone()
		{
			return new poDb(ConnectionString);
		}

		/// <summary>Inserts every row of the table into the database table of its name, in one transaction.</summary>
		public void BulkInsert(DataTable table)
		{
			var columns = table.Columns.Cast<DataColumn>().ToList();
			transaction = Connection.BeginTransaction();
			try
			{
				foreach (DataRow row in table.Rows)
				{
					var args = new poDbCommandArgs();
					var values = columns.Select(c => args.AddValue(row[c])).ToList();
					ExecuteNonQuery("INSERT INTO [" + table.TableName + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]"))
						+ ") VALUES (" + string.Join(", ", values) + ")", args);
				}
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
		}
	}
}
