// Stands in for Poseidon's poSyncDatabaseCommands: the base of an add-in's upgrade steps, a host
// object with the schema operations those steps use.
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Db.Interfaces;

namespace Poseidon.Obj.Framework.SyncDatabase
{
	public partial class poSyncDatabaseCommands : poObject
	{
		private IpoDbSchema Schema => AppContext.Db.Services.GetService<IpoDbSchema>();

		protected bool ExistsInDB(string tableName, string fieldName, poSyncDatabaseAction action)
		{
			return Schema.ExistsInDB(tableName, fieldName);
		}

		protected void DropTableField(string tableName, poSchemaDbTableField field, poSyncDatabaseAction action)
		{
			Schema.DropTableField(tableName, field.Name);
		}

		/// <summary>Loads each folder's InitialData file of the table (see IpoDbSchema.LoadInitialParams).</summary>
		protected void LoadInitialParams(string domain, string tableName, poSyncDatabaseAction action, bool overwrite, string[] folders)
		{
			foreach (string folder in folders)
				Schema.LoadInitialParams(domain, tableName, overwrite, folder);
		}
	}
}
