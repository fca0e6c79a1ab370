// Stands in for Poseidon's IpoDbSchema: the physical schema of the database.
using System.Collections.Generic;
using Poseidon.Libs.Base.Schema;

namespace Poseidon.Libs.Db.Interfaces
{
	public partial interface IpoDbSchema
	{
		/// <summary>Whether the table exists (fieldName null) or the table has that field.</summary>
		bool ExistsInDB(string tableName, string fieldName);
		List<string> GetTableNames();
		/// <summary>Creates the table with its fields, primary key and indexes, or adds what an existing one lacks.</summary>
		void CreateTable(poSchemaDbTable table);
		void DropTableField(string tableName, string fieldName);
		/// <summary>
		/// Loads InitialData/&lt;application language&gt;/&lt;folder&gt;/&lt;TABLE&gt;.xml into the table;
		/// overwrite replaces rows of the same primary key, else they are kept. False if there is no such file.
		/// </summary>
		bool LoadInitialParams(string domain, string tableName, bool overwrite, string folder);
	}
}
