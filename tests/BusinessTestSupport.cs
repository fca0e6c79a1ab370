using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Host;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Win.Forms;
using Poseidon.Win.Framework;
using Xunit;
using static seDataTransfer.Tests.CapitalFixture;

namespace seDataTransfer.Tests
{
	/// <summary>
	/// The SQL Server stand-in over the samples of Atlantis, Business, WinEra and Control, and a host
	/// started on a temporary database, its dialogs and forms answered as in CapitalFixture.
	/// </summary>
	public sealed class SqlSourceWizardFixture : IDisposable
	{
		public SourceFixture Sources { get; } = new SourceFixture();
		public TempHostDb Db { get; } = new TempHostDb();
		public CapitalDialogs Dialogs { get; } = new CapitalDialogs();
		public HostSession Session { get; }
		public AnsweringForms Forms { get; }

		public SqlSourceWizardFixture()
		{
			Session = Startup.Start(Db.Path, Dialogs);
			Forms = new AnsweringForms(Session.AppContext);
			Session.AppContext.SetService<IpoFormsFactory>(Forms);
		}

		public string Server => "127.0.0.1," + Sources.Port;

		/// <summary>Clicks the menu entry of the system and returns the wizard it opened.</summary>
		public Form OpenWizard(string system)
		{
			Session.ExplorerMenu.GetMemuItemByName("sedf" + system + "Transfer").PerformClick();
			return Forms.Created.Last(f => f.GetType().Name == "sedf" + system + "TransferF" && !f.IsDisposed);
		}

		/// <summary>Types the connection as a user would: server, SQL authentication, the sample's login.</summary>
		public void EnterSqlLogin(Form form, object sqlAuth)
		{
			Field<BaseEdit>(form, "poTxtServerName").EditValue = Server;
			Field<BaseEdit>(form, "poCmbAuth").EditValue = sqlAuth;
			Field<BaseEdit>(form, "poTxtUserName").EditValue = "sa";
			Field<BaseEdit>(form, "poTxtPassword").EditValue = "sa";
		}

		/// <summary>
		/// The connection page as a user fills it: server, SQL authentication, the sample's login, the
		/// database list filled by its button (Atlantis: by entering the list), the database chosen.
		/// Returns the databases the list offered.
		/// </summary>
		public string[] Connect(Form form, string database)
		{
			EnterSqlLogin(form, seDataTransfer.Obj.Connectivity.Base.AuthenticationType.sqlServer);
			var list = Field<DevExpress.XtraEditors.ImageComboBoxEdit>(form, "poCmbDb");
			if (form.GetType().Name == "sedfAtlantisTransferF")
				Enter(list);
			else
				Field<DevExpress.XtraEditors.SimpleButton>(form, "poButton").PerformClick();
			string[] offered = list.Properties.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Select(i => (string)i.Value).ToArray();
			list.EditValue = database;
			return offered;
		}

		/// <summary>
		/// The connection page with Windows authentication (the default): the server typed, the
		/// database list asked for. The list's connection fails and its error reaches the host through
		/// the code's poActionLogger.Validate (the stand-in throws it); returns that message.
		/// </summary>
		public string ListDatabasesWithWindowsLogin(Form form)
		{
			Field<BaseEdit>(form, "poTxtServerName").EditValue = Server;
			var list = Field<DevExpress.XtraEditors.ImageComboBoxEdit>(form, "poCmbDb");
			try
			{
				if (form.GetType().Name == "sedfAtlantisTransferF")
					Enter(list);
				else
					Field<DevExpress.XtraEditors.SimpleButton>(form, "poButton").PerformClick();
			}
			catch (InvalidOperationException ex)
			{
				if (list.Properties.Items.Count != 0)
					throw new InvalidOperationException("Databases listed over a failed login.");
				return ex.Message;
			}
			throw new InvalidOperationException("The Windows login did not fail.");
		}

		/// <summary>Runs a statement on a sample database through the stand-in (as the source's own program would change it).</summary>
		public void Source(string database, string sql) => Sources.Source(database, sql);

		/// <summary>The rows of a staging (or ERP) table of the host database.</summary>
		public long Rows(string table) => Long("SELECT COUNT(*) FROM " + table);

		/// <summary>The user enters a control (as a click or tab into it would).</summary>
		public static void Enter(Control control)
		{
			try
			{
				typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}

		/// <summary>Look-ups the ERP already holds, each "TABLE:name" (code and name alike).</summary>
		public void Erp(params string[] lookUps)
		{
			foreach (string lookUp in lookUps)
				Scalar("INSERT INTO " + lookUp.Split(':')[0] + " (HEID, HECODE, HENAME) VALUES (@p0, @p1, @p1)", Guid.NewGuid().ToString(), lookUp.Split(':')[1]);
		}

		/// <summary>
		/// On the common-data page, every entity still unmapped is opened from its row's button and
		/// each row without a target gets the look-up's entry named as given for that table (else its
		/// first entry), then saved and closed. Returns the tables mapped so.
		/// </summary>
		public string[] MapByHand(Form form, params string[] targets)
		{
			var common = (System.Collections.Generic.List<seDataTransfer.Obj.Connectivity.Base.sedfArrayProperties>)((BindingSource)((poBaseF)form).BindingSources["bsCommonEntities"]).DataSource;
			var mapped = new System.Collections.Generic.List<string>();
			foreach (var entity in common.Where(e => !e.IsMappedTable).ToList())
			{
				string target = targets.Select(t => t.Split(':')).Where(t => t[0] == entity.TableName).Select(t => t[1]).FirstOrDefault();
				Forms.Details(form, entity.TableName, (view, column, lookUp) =>
				{
					var rows = ((System.Data.DataTable)lookUp.DataSource).Rows.Cast<System.Data.DataRow>();
					AnsweringForms.FillUnmapped(view, column, (rows.FirstOrDefault(r => r[lookUp.DisplayMember].ToString() == target) ?? rows.First())[lookUp.ValueMember]);
					return Poseidon.Libs.UI.Schema.poFormMenuItemKind.SaveAndClose;
				});
				mapped.Add(entity.TableName);
			}
			return mapped.ToArray();
		}

		/// <summary>
		/// From the common-data page to the end: the unmapped look-ups mapped by hand, the masters
		/// retrieved, each app import run, Finish with the company set-up answered OK. Returns the
		/// number of app imports run.
		/// </summary>
		public int RunToEnd(Form form)
		{
			var wizard = Field<DevExpress.XtraWizard.WizardControl>(form, "poWizardControl1");
			MapByHand(form);
			Check(wizard.PerformNext(), wizard, "poRetrieveData");
			Check(wizard.PerformNext(), wizard, "poEntitiesPage");
			Check(wizard.PerformNext(), wizard, "poImportPage");
			int imports = RunImports(form);
			Forms.Answers["heSetupWizardF"] = d => ((Hercules.Win.Framework.SystemForms.heSetupWizardF)d).Ok();
			if (!wizard.PerformNext())
				throw new InvalidOperationException("Finish failed: " + wizard.LastValidationError);
			return imports;
		}

		static void Check(bool moved, DevExpress.XtraWizard.WizardControl wizard, string page)
		{
			if (!moved || wizard.SelectedPage.Name != page)
				throw new InvalidOperationException("Not on " + page + " but on " + wizard.SelectedPage.Name + ": " + wizard.LastValidationError);
		}

		/// <summary>
		/// After Finish: the sample's customers, suppliers and items are in the ERP, the company is named
		/// as given, no staging table is left and the one process is complete.
		/// </summary>
		public void AssertTheSampleIsInTheErp(string company)
		{
			Assert.Equal(3L, Rows("HECUSTOMERS"));
			Assert.Equal(2L, Rows("HESUPPLIERS"));
			Assert.Equal(3L, Rows("HEITEMS"));
			Assert.Equal(company, Scalar("SELECT HENAME FROM HECOMPANIES"));
			Assert.Equal("", StagingTablesLeft());
			Assert.Equal(1L, Rows("SEDFPROCESSES WHERE HECOMPLETED = 1"));
		}

		/// <summary>Staging tables left in the host database.</summary>
		public string StagingTablesLeft() => (string)Scalar("SELECT COALESCE(GROUP_CONCAT(name), '') FROM sqlite_master WHERE type = 'table' AND UPPER(name) LIKE 'SEDF%' AND UPPER(name) NOT IN ('SEDFPROCESSES', 'SEDFTHESAURUS')");

		/// <summary>The ERP's own look-ups of the kinds the samples stage (one of each, named by hand later).</summary>
		public void ErpLookUps()
		{
			Erp("HEPREFECTURES:ΑΤΤΙΚΗΣ", "HEREGIONS:ΑΤΤΙΚΗ", "HECURRENCIES:ΕΥΡΩ", "HETAXOFFICES:Α΄ ΑΘΗΝΩΝ", "HEVATCLASSES:1", "HEVATSTATUSES:1",
				"HEALTERCODETYPES:1", "HEPROFESSIONS:ΕΜΠΟΡΙΟ", "HECOMPWAREHOUSES:ΚΕΝΤΡΙΚΗ");
		}

		/// <summary>On the import page, runs each app import from its row's button.</summary>
		public int RunImports(Form form)
		{
			var imports = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "appImportView");
			for (int row = 0; row < imports.RowCount; row++)
				if (!imports.PerformButtonClick(row, Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "appImportColumn2")))
					throw new InvalidOperationException("Import " + row + " did not run.");
			return imports.RowCount;
		}

		public object Scalar(string sql, params object[] values) => Db.Execute(sql, values);
		public long Long(string sql, params object[] values) => Convert.ToInt64(Db.Execute(sql, values));

		public void Dispose()
		{
			Session.Dispose();
			Db.Dispose();
			Sources.Dispose();
		}
	}
}
