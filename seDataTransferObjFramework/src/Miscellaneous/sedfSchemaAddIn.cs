/*
 * Registers the data transfer module with the schema framework, giving its database version,
 * identity and licence. It also hooks into database sync, metadata building and login. BeforeSync
 * and AfterSync each run the base hook first, then create a helper command object. Each calls the
 * helper's sync method by its registered name, passing the current database version, and appends
 * the returned messages to the shared errors list. The using block disposes the helper afterwards.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Reeb.SqlOM;
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.AppImports;

namespace seDataTransfer.Obj.Framework.Miscellaneous
{
    public class sedfSchemaAddIn : poSchemaAddIn
	{
		public override int DbVersion => 94;

		public override string Description => "Data Transfer to Pylon";

		public override Guid ID => new Guid(("{AA5AA61E-A755-45A1-8565-F1652E9D32B5}"));

		/// <summary>
		/// Version joins a fixed prefix with DbVersion, so it currently ends in 94.
		/// </summary>
		public override string Version => ("24.02.02." + poSys.ConvertToStringOrNull(DbVersion));

		public override DateTime VersionDate => poSys.FrameworkVersionDate;

		public override string Vendor => "Contoso Software Ltd";

		public override string Licence => NonResources.Vendor_Licence__se__21150701;

		public override void BeforeSync(IpoAppContext appContext, List<string> errors, int currentDbVersion)
		{
			base.BeforeSync(appContext, errors, currentDbVersion);
			using (var o = appContext.CreateObject<sedfSchemaAddIn_Before>())
			{
				var os = o.InvokeMethod<List<string>>("BeforeSyncDatabase", currentDbVersion);
				errors.AddRange(os);
			}
		}

		public override void AfterSync(IpoAppContext appContext, List<string> errors, int currentDbVersion)
		{
			base.AfterSync(appContext, errors, currentDbVersion);
			using (var o = appContext.CreateObject<sedfSchemaAddIn_After>())
			{
				var os = o.InvokeMethod<List<string>>("AfterSyncDatabase", currentDbVersion);
				errors.AddRange(os);
			}
		}

		public override poDataMetadataModel BuildMetadataModel(IpoAppContext appContext)
		{
			var md = base.BuildMetadataModel(appContext);
			// Three poAppImports items are added, one per folder; seAtlantis and seControl get
			// none here.
			md.AddItem(new poDataMetadataModelItem("poAppImports", poDataMetadataModelItemKind.Operative, false) { Folder = "seBusiness" });
			md.AddItem(new poDataMetadataModelItem("poAppImports", poDataMetadataModelItemKind.Operative, false) { Folder = "seCapital" });
			md.AddItem(new poDataMetadataModelItem("poAppImports", poDataMetadataModelItemKind.Operative, false) { Folder = "seWinEra" });
			return md;
		}

		public override void Login(IpoAppContext appContext)
		{
			base.Login(appContext);
			// The login splash action runs only on clients; a server context returns right after
			// the base login.
			if (appContext.IsServer)
				return;
			appContext.GetService<IpoActionsFactory>().Invoke("Hercules", "sedfLoginSplash");
		}
	}
}
