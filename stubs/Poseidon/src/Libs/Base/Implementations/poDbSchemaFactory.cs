// Stands in for Poseidon's schema factory (IpoDbSchemaFactory): the definition of a host table,
// read from the database's own table (its columns and primary key).
using System.Data;
using System.Linq;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;

namespace Poseidon.Libs.Base.Implementations
{
	public class poDbSchemaFactory : IpoDbSchemaFactory
	{
		private readonly IpoAppContext appContext;

		public poDbSchemaFactory(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		public poSchemaDbTable GetDbTable(string domain, string tableName)
		{
			return GetDbTable(tableName);
		}

		public poSchemaDbTable GetDbTable(string tableName)
		{
			var args = new poDbCommandArgs();
			DataTable columns = appContext.Db.ExecuteResultSet("SELECT t.name AS TABLENAME, c.name AS NAME, c.pk AS PK FROM sqlite_master t, pragma_table_info(t.name) c"
				+ " WHERE t.type = 'table' AND t.name = " + args.AddValue(tableName) + " COLLATE NOCASE ORDER BY c.cid", args).Tables[0];
			if (columns.Rows.Count == 0)
				return null;
			var table = new poSchemaDbTable { Name = (string)columns.Rows[0]["TABLENAME"] };
			table.Fields.AddRange(columns.Rows.Cast<DataRow>().Select(r => new poSchemaDbTableField { Name = (string)r["NAME"] }));
			table.PKeyFields = string.Join(",", columns.Rows.Cast<DataRow>().Where(r => System.Convert.ToInt64(r["PK"]) > 0).Select(r => (string)r["NAME"]));
			return table;
		}
	}
}
