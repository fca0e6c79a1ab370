// Stands in for the host's app-import runner (action "Poseidon;ExecuteAppImport"): opened with
// args.EditValue = the import's POID, it reads the POAPPIMPORTS row, runs the import's stored
// statement on the import's connection and shows the log through the dialog service.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hercules.Libs.UI.Schema;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.AppImports;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Forms;

namespace Poseidon.Win.Framework.AppImports
{
	[poSchemaAction("Poseidon", "ExecuteAppImport")]
	public class poExecuteAppImportAction : heActionForm<poExecuteAppImportF>
	{
		public poExecuteAppImportAction() : base(true) { }
	}

	/// <summary>Runs the import once it is shown, shows the log, then closes.</summary>
	public class poExecuteAppImportF : poBaseF
	{
		protected override void Init()
		{
			base.Init();
			Text = "Import";
			ClientSize = new Size(320, 60);
			MainPanel.Controls.Add(new Label { Text = "Importing ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			Shown += (s, e) =>
			{
				AppContext.GetService<IpoDialogs>().ShowActionLogger(Execute(Args.EditValue as string));
				Close();
			};
		}

		/// <summary>Runs the app import poID; the log tells what it did or why it failed.</summary>
		public poActionLogger Execute(string poID)
		{
			var logger = new poActionLogger();
			try
			{
				var args = new poDbCommandArgs();
				DataTable table = AppContext.Db.ExecuteResultSet("SELECT PODESCRIPTION, PODATA FROM POAPPIMPORTS WHERE POID = " + args.AddValue(poID), args).Tables[0];
				if (table.Rows.Count == 0)
				{
					logger.AddError(string.Format("The app import {0} does not exist.", poID));
					return logger;
				}
				string description = poSys.ConvertToStringOrNull(table.Rows[0]["PODESCRIPTION"]);
				var storage = poSys.Deserialize<poAppImportStorage>((byte[])table.Rows[0]["PODATA"], true);
				using (var db = new poDb(storage.Setup.ConnectionString))
					logger.AddInfo(string.Format("{0}: {1} rows imported.", description, db.ExecuteNonQuery(storage.Statement, null)));
			}
			catch (Exception ex)
			{
				logger.Merge(ex);
			}
			return logger;
		}
	}
}
