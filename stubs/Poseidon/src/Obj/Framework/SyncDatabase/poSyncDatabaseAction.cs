// Stands in for Poseidon's sync-step messages: poSyncDatabaseAction collects the
// poSyncDatabaseActionInfo entries of a step (Kind 3 = error).
using System.Collections.Generic;

namespace Poseidon.Obj.Framework.SyncDatabase
{
	public class poSyncDatabaseAction
	{
		public List<poSyncDatabaseActionInfo> Info { get; } = new List<poSyncDatabaseActionInfo>();
	}

	public class poSyncDatabaseActionInfo
	{
		public int Kind { get; set; }
		public string Message { get; set; }
	}
}
