/*
 * Supplies the ODBC connection settings for the Capital source. It also answers whether a table or
 * a table column exists by querying the information.tables and information.tablecolumns catalog.
 * Every ExistsInDB call opens and closes its own connection, so each check is a separate round
 * trip.
 */
using System.Data.Odbc;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	public class sedfCapitalOptions : sedfODBCOptions
	{
		/// <summary>
		/// SystemSetup is created here because ConnectionString reads SystemSetup.DataSource on
		/// every access.
		/// </summary>
		public sedfCapitalOptions() : base()
		{
			SystemSetup = new sedfSystemSetup();
		}

		public override string ConnectionString	
		{
			get
			{
				// Only the DSN changes between sources. For example, a DataSource of CAP gives
				// "...DSN=CAP;Collation=GREEK_CI_AS;".
				return string.Format("Provider=MSDASQL.1;Persist Security Info=True;Extended Properties=';DSN={0};Collation=GREEK_CI_AS;",
					SystemSetup.DataSource);
			}
		}
		/// <summary>
		/// Returns true when the catalog has a row for that table and column name.
		/// </summary>
		public override bool ExistsInDB(string tableName, string fieldName)
		{
			using (var connection = new OdbcConnection())
			{
				connection.ConnectionString = ConnectionString;
				// Open is called before the try, so if it throws, the finally block is skipped and
				// only the using statement disposes the connection.
				connection.Open();

				try
				{
					using (var command = new OdbcCommand("SELECT 1 FROM information.tablecolumns where tableName = :tableName and Name = :fieldName", connection))
					{
						command.Parameters.Add(new OdbcParameter("tableName", tableName));
						command.Parameters.Add(new OdbcParameter("fieldName", fieldName));

						// When no row matches, ExecuteScalar returns null. poSys.IsNull is the
						// check that turns that into false.
						if (poSys.IsNull(command.ExecuteScalar()))
							return false;

						return true;
					}
				}
				finally
				{
					connection.Close();
					connection.Dispose();
				}
			}
		}
		/// <summary>
		/// This is the same pattern as the column overload, keyed only on the table name.
		/// </summary>
		public override bool ExistsInDB(string tableName)
		{
			using (var connection = new OdbcConnection())
			{
				connection.ConnectionString = ConnectionString;
				connection.Open();

				try
				{
					using (var command = new OdbcCommand("SELECT 1 FROM information.tables where Name = :tableName", connection))
					{
						command.Parameters.Add(new OdbcParameter("tableName", tableName));

						if (poSys.IsNull(command.ExecuteScalar()))
							return false;

						return true;
					}
				}
				finally
				{
					connection.Close();
					connection.Dispose();
				}
			}
		}
	}
}
