/*
 * Tests that open each screen of the connectivity module through the host. Every test uses its own
 * temporary database and session, both disposed by using blocks, and mostly expects no dialog
 * messages. The static helpers find an open form by its type name and read resource texts from the
 * assembly of the sedfThesaurus action.
 */
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The wizard, entity-details and thesaurus screens (seDataTransferWinConnectivity), opened through the host's action path.</summary>
	[Collection("Host")]
	public class WizardTests
	{
		/// <summary>
		/// Returns null when no form of that type is open, and throws when there are two.
		/// </summary>
		static Form OpenForm(string type) => Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.GetType().Name == type);

		/// <summary>A text of seDataTransferWinConnectivity's seResources.</summary>
		static string Text(string name) => new ResourceManager("seDataTransfer.Win.Connectivity.seResources", poSchemaManager.Instance.GetAction("Hercules", "sedfThesaurus").Assembly).GetString(name);

		/// <summary>
		/// Closing the form in finally keeps a failed assertion from leaving it open for the next
		/// test.
		/// </summary>
		[Theory]
		[InlineData("sedfAtlantisTransfer", "sedfAtlantisTransferF")]
		[InlineData("sedfCapitalTransfer", "sedfCapitalTransferF")]
		[InlineData("sedfBusinessTransfer", "sedfBusinessTransferF")]
		[InlineData("sedfWinEraTransfer", "sedfWinEraTransferF")]
		[InlineData("sedfControlTransfer", "sedfControlTransferF")]
		[InlineData("sedfThesaurus", "sedfThesaurusF")]
		public void EachMenuEntryOpensItsScreen(string entry, string formType)
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				session.ExplorerMenu.GetMemuItemByName(entry).PerformClick();
				Form form = OpenForm(formType);
				try
				{
					Assert.Empty(db.Dialogs.Messages);
					Assert.True(form.Visible);
				}
				finally
				{
					form?.Close();
				}
			}
		}

		[Fact]
		public void TheManagerWizardOpensPastItsActionsCheck()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				// The form type is the first generic argument of the action's base type. It is
				// created through the forms factory with empty arguments.
				Type formType = poSchemaManager.Instance.GetAction("Hercules", "sedfManagerTransfer").BaseType.GetGenericArguments()[0];
				using (var form = (Form)session.AppContext.GetService<IpoFormsFactory>().Create(formType, new poFormArgs()))
				{
					// ResolveMigrationProcess must return true before the form is shown.
					Assert.True(((IpoObject)form).InvokeMethod<bool>("ResolveMigrationProcess"));
					form.Show();
					Assert.Empty(db.Dialogs.Messages);
				}
			}
		}

		[Fact]
		public void TheEntityDetailsDialogOpensModallyOverTheWizard()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				session.ExplorerMenu.GetMemuItemByName("sedfCapitalTransfer").PerformClick();
				Form wizard = OpenForm("sedfCapitalTransferF");
				// The staging table and its one row exist before the entity is set up with
				// RowCount 1.
				session.AppContext.Db.ExecuteNonQuery("CREATE TABLE SEDFCOUNTRIES (HEID NVARCHAR(50), HECODE NVARCHAR(25), HENAME NVARCHAR(128), HEPYLONNAME NVARCHAR(50), HEMAPTYPE SMALLINT)", null);
				session.AppContext.Db.ExecuteNonQuery("INSERT INTO SEDFCOUNTRIES (HEID, HECODE, HENAME) VALUES ('1', 'GR', 'ΕΛΛΑΔΑ')", null);
				var entity = Poseidon.Libs.Base.poSys.Create<sedfArrayProperties>(typeof(sedfArrayProperties), session.AppContext);
				entity.Name = "Countries";
				entity.RowCount = 1;
				entity.InitProvider("Hercules;heCountries;default");
				var args = new poFormArgs();
				args.InArgs["Entity"] = entity;
				args.InArgs["SystemType"] = sedfSystemType.Capital;
				args.InArgs["AutoMapped"] = true;

				// The dialog is modal: a timer of its message loop closes it once it is shown.
				Form details = null;
				// FormShowDialog blocks until the dialog closes. Its modal loop runs this 100 ms
				// timer, which closes the dialog once it is found. Without it the test would hang.
				using (var timer = new Timer { Interval = 100 })
				{
					timer.Tick += (s, e) => { details = OpenForm("sedfEntityDetailsF"); if (details != null) { timer.Stop(); details.Close(); } };
					timer.Start();
					session.AppContext.GetService<IpoActionsFactory>().FormShowDialog("Hercules", "sedfEntityDetails", wizard, args);
				}
				wizard.Close();
				Assert.NotNull(details);
				Assert.Empty(db.Dialogs.Messages);
			}
		}

		[Fact]
		public void TheManagerActionRefusesA64BitProcessWithItsOwnMessage()
		{
			// A precondition: the test process must be 64-bit, with a pointer size of 8.
			Assert.Equal(8, IntPtr.Size);
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				Type action = poSchemaManager.Instance.GetAction("Hercules", "sedfManagerTransfer");
				session.AppContext.GetService<IpoActionsFactory>().Invoke("Hercules", "sedfManagerTransfer");

				// Exactly one message is expected, made of the action type's name, ": " and the
				// resource text.
				Assert.Equal(action.Name + ": " + Text("sMsg00006"), Assert.Single(db.Dialogs.Messages));
				Assert.Null(OpenForm("sedfManagerTransferF"));
			}
		}

		[Fact]
		public void AWizardOverAnUnfinishedProcessAsksToResumeAndShowsTheSavedStepWithTheSavedSetup()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				// A saved Capital setup is stored as a process and updated to status 10. Opening
				// the wizard is then expected to ask about resuming, land on poCommonDtPage and
				// restore the saved data source.
				var setup = new sedfSystemSetup { SystemType = sedfSystemType.Capital, DataSource = "SavedCapital" };
				setup.QueryParams.Add(new sedfQueryParams { ParamName = "dateTo", ParamValue = "2026-06-30", ParamType = typeof(DateTime) });
				string id = session.AppContext.CallObjectProxyMethod<string>("Hercules", "sedfDataTransfer", "sInsertSedfProcess", setup);
				session.AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sUpdateSedfProcess", setup, (short)10, id);

				session.ExplorerMenu.GetMemuItemByName("sedfCapitalTransfer").PerformClick();
				Form form = OpenForm("sedfCapitalTransferF");
				try
				{
					Assert.Equal(Text("sProccessFoundCaption") + ": " + Text("sProccessFoundText"), Assert.Single(db.Dialogs.Messages));
					Assert.Equal("poCommonDtPage", form.Controls.Find("poWizardControl1", true).OfType<WizardControl>().Single().SelectedPage.Name);
					Assert.Equal("SavedCapital", form.Controls.Find("poTxtDatasource", true).Single().Text);
				}
				finally
				{
					form?.Close();
				}
			}
		}
	}
}
