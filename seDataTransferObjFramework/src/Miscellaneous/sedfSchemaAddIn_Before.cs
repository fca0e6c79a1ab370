/*
 * Prepares the database before the schema sync. On versions below 92 it drops the
 * POISADVANCEDIMPORT column from POAPPIMPORTS, and it returns only the messages recorded with Kind
 * 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Schema;
using Poseidon.Obj.Framework.SyncDatabase;

namespace seDataTransfer.Obj.Framework.Miscellaneous
{
	public class sedfSchemaAddIn_Before : poSyncDatabaseCommands
	{
		[poObjectMethod("BeforeSyncDatabase")]
		protected List<string> BeforeSyncDatabase(int currentDbVersion)
		{

			poSyncDatabaseAction action = new poSyncDatabaseAction();

			if (currentDbVersion < 92)
			{
				DropAdvancedImportField(action);

			}





			return action.Info.Where(p => p.Kind == 3).Select(p => p.Message).ToList();
		}


		private void DropAdvancedImportField(poSyncDatabaseAction action)
		{
			
				try
				{
					// The column is dropped only if it still exists, so a repeated run does
					// nothing. An exception becomes a Kind 3 message instead of stopping the sync.
					if (base.ExistsInDB("POAPPIMPORTS", "POISADVANCEDIMPORT", action))
					{
						base.DropTableField("POAPPIMPORTS", new poSchemaDbTableField { Name = "POISADVANCEDIMPORT" }, action);
					}


				}
				catch (Exception exc)
				{
					action.Info.Add(new poSyncDatabaseActionInfo { Kind = 3, Message = exc.Message });
				}



				}
	}
}
