// Stands in for Poseidon's extension point "Poseidon.SyncDatabase": runs after the schema sync.
using System.Collections.Generic;
using Poseidon.Obj.Framework.SyncDatabase;

namespace Poseidon.Obj.Framework.Extensibility
{
	public abstract class poExtensionSyncDatabase
	{
		/// <summary>actionsInfo holds the sync's messages (Kind 3 = error).</summary>
		protected internal virtual void AfterSyncDatabase(List<poSyncDatabaseActionInfo> actionsInfo)
		{
		}
	}
}
