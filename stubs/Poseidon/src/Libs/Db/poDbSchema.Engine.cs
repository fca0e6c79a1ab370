// Stands in for Poseidon's schema service: initial data loaded for a table definition.
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Db
{
	public partial class poDbSchema
	{
		public bool LoadInitialParams(string domain, poSchemaDbTable table, bool overwrite, string folder)
		{
			return LoadInitialParams(domain, table.Name, overwrite, folder);
		}
	}
}
