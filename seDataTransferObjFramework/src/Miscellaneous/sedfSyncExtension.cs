/*
 * Hooks into the framework's database sync for the Hercules domain. After the sync it reapplies
 * the app import fix-up for four folders, unless the POSYS lookup keyed by the module's ID returns
 * a number other than -1. AppContext is set through IpoAppContextInit before the hooks use it.
 */
using System;
using System.Collections.Generic;
using Reeb.SqlOM;
using Poseidon.Libs.Base;
using Poseidon.Obj.Framework.SyncDatabase;
using Poseidon.Obj.Framework.Extensibility;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM.QueryFilters;
using System.Data;

namespace seDataTransfer.Obj.Framework.Miscellaneous
{
	[poExtension("Hercules.*", "Hercules", null, "Poseidon.SyncDatabase", "{AA5AA61E-A755-45A1-8565-F1652E9D32B5}")]
	public class sedfSyncExtension : poExtensionSyncDatabase, IpoAppContextInit
	{
		#region IpoAppContextInit Members

		protected IpoAppContext AppContext = null;
		void IpoAppContextInit.Init(IpoAppContext appContext)
		{
			AppContext = appContext;
		}
		#endregion

		protected override void AfterSyncDatabase(List<poSyncDatabaseActionInfo> actionsInfo)
		{
			base.AfterSyncDatabase(actionsInfo);


			var pLead = GetPoSysLead();
			// The fix-up runs only when the lookup gives -1, meaning no value was found or the
			// stored value is -1. A value of 0 or any other number skips it.
			if (pLead != -1)
				return;


			using (var o = AppContext.CreateObject<sedfSchemaAddIn_After>())
			{
				// seAtlantis is not among these folders, unlike the loads in
				// sedfSchemaAddIn_After.
				o.InvokeMethod("FixAppImportSetup", "seBusiness");
				o.InvokeMethod("FixAppImportSetup", "seCapital");
				o.InvokeMethod("FixAppImportSetup", "seWinEra");
				o.InvokeMethod("FixAppImportSetup", "seControl");

			}

		}

		private int GetPoSysLead()
		{
			int i = -1;
			poSelectQuery q = new poSelectQuery("POSYS");
			q.AddColumn("POVALINT", q.BaseTable);
			q.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("POKEY"), q.ParameterValue(poSys.DbFixStringToLike("AA5AA61E-A755-45A1-8565-F1652E9D32B5")), CompareOperator.Like));


			// A null or DBNull result converts to an empty string and leaves i at -1; a
			// non-numeric value makes Convert.ToInt32 throw.
			string key = Convert.ToString(AppContext.Db.SqlOmExecuteScalar(q));
			if (!string.IsNullOrEmpty(key))
			{
				i = Convert.ToInt32(key);
			}

			return i;
		}


	}
}
