// Stands in for Poseidon's IpoDbSchemaFactory: the logical definitions of the host's tables.
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Base.Interfaces
{
	public interface IpoDbSchemaFactory
	{
		/// <summary>The definition of the table (name as in the database, any case), or null if there is none.</summary>
		poSchemaDbTable GetDbTable(string domain, string tableName);
		poSchemaDbTable GetDbTable(string tableName);
	}
}
