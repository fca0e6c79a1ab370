// Stands in for Poseidon's IpoDbSchema: initial data loaded for a table definition.
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Db.Interfaces
{
	public partial interface IpoDbSchema
	{
		bool LoadInitialParams(string domain, poSchemaDbTable table, bool overwrite, string folder);
	}
}
