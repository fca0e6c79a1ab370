// Stands in for the Hercules ERP's start-up: opens the host database (created from the host's
// schema script on first start), loads the add-ins from Apps/Customs, registers the services the
// forms use, syncs the schema, logs the add-ins in and builds the explorer's menu. Tests call Start
// to run it without the window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Config;
using Poseidon.Libs.Base.Implementations;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Config;
using Poseidon.Libs.Db;
using Poseidon.Libs.Db.Interfaces;
using Poseidon.Libs.UI.Explorer;
using Poseidon.Libs.UI.Extensibility;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Obj.Framework.SyncDatabase;
using Poseidon.Win.Framework;

namespace Host
{
	public static class Startup
	{
		/// <summary>The database: the given path, else HOST_DB, else host.db beside the program.</summary>
		public static string ResolveDbPath(string dbPath)
		{
			return Path.GetFullPath(dbPath ?? Environment.GetEnvironmentVariable("HOST_DB") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "host.db"));
		}

		/// <summary>
		/// Runs the start-up on the database; dialogs replaces the message boxes, sqlLog receives every
		/// command the database runs.
		/// </summary>
		public static HostSession Start(string dbPath = null, IpoDialogs dialogs = null, Action<string> sqlLog = null)
		{
			dbPath = ResolveDbPath(dbPath);
			RegisterAssemblies();

			string alias = Path.GetFileNameWithoutExtension(dbPath);
			string connectionString = "Data Source=" + dbPath;
			poConfigFactory.Instance.DatabaseAliases[alias] = new poDatabaseAlias { Name = alias, ConnectionString = connectionString };
			var db = new poDb(connectionString);
			if (sqlLog != null)
				db.CommandExecuting += sqlLog;
			var appContext = new poAppContext(db, new poAppContextInfo { DatabaseAlias = alias, UserID = Environment.UserName });
			try
			{
				appContext.SetService<IpoDialogs>(dialogs ?? new poDialogs());
				appContext.SetService<IpoActionsFactory>(new poActionsFactory(appContext));
				appContext.SetService<IpoExplorer>(new poExplorerWaitForm());
				appContext.SetService<IpoFormsFactory>(new poFormsFactory(appContext));
				heAppContextServices.Register(appContext);

				if (!db.Services.GetService<IpoDbSchema>().ExistsInDB("POSYS", null))
					db.ExecuteNonQuery(ReadSchemaScript(), null);

				List<poSchemaAddIn> addIns = poSchemaManager.Instance.GetTypes<poSchemaAddIn>().Select(t => poSys.Create<poSchemaAddIn>(t, appContext)).ToList();
				List<string> syncErrors = poSyncDatabase.Run(appContext, addIns, appContext.MetadataModel);
				foreach (poSchemaAddIn addIn in addIns)
					addIn.Login(appContext);
				return new HostSession(appContext, BuildExplorerMenu(appContext), syncErrors);
			}
			catch
			{
				appContext.Dispose();
				throw;
			}
		}

		private static void RegisterAssemblies()
		{
			poSchemaManager.Instance.Register(typeof(poSys).Assembly);
			poSchemaManager.Instance.Register(typeof(poExplorerMenu).Assembly);
			string customs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Apps", "Customs");
			if (Directory.Exists(customs))
				foreach (string file in Directory.GetFiles(customs, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
					poSchemaManager.Instance.Register(Assembly.LoadFrom(file));
		}

		private static string ReadSchemaScript()
		{
			using (var stream = typeof(Startup).Assembly.GetManifestResourceStream("HostSchema.sql"))
			using (var reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}

		/// <summary>The explorer's menu: the host's tools sub-menu (barSubItem4), then what the "Poseidon.ExplorerMenu" extensions add.</summary>
		public static poExplorerMenu BuildExplorerMenu(IpoAppContext appContext)
		{
			var menu = new poExplorerMenu(appContext);
			menu.DefinedMenu.AddSubItem(null, new poDefinedMenuItemProperties { Name = "barSubItem4", Text = "Tools" });
			foreach (Type type in poSchemaManager.Instance.GetExtensions("Poseidon.ExplorerMenu"))
				poSys.Create<poExtensionExplorerMenu>(type, appContext).ApplicationMenu(appContext, menu);
			return menu;
		}
	}

	/// <summary>A started host: its context, its explorer's menu and the errors the sync reported.</summary>
	public class HostSession : IDisposable
	{
		public HostSession(poAppContext appContext, poExplorerMenu explorerMenu, List<string> syncErrors)
		{
			AppContext = appContext;
			ExplorerMenu = explorerMenu;
			SyncErrors = syncErrors;
		}

		public poAppContext AppContext { get; }
		public poExplorerMenu ExplorerMenu { get; }
		public List<string> SyncErrors { get; }

		public void Dispose()
		{
			AppContext.Dispose();
		}
	}
}
