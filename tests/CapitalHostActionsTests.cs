using Hercules.Win.Framework.SystemForms;
using Poseidon.Libs.Base.Interfaces;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>
	/// Tests in one xUnit collection run one after another, so these never overlap with other host
	/// tests.
	/// </summary>
	[Collection("Host")]
	public class CapitalHostActionsTests
	{
		[Fact]
		public void AppImportRunnerMovesStagedRowsAndShowsItsLog()
		{
			using (var f = new CapitalFixture())
			{
				f.Scalar("CREATE TABLE SEDFCUSTOMERS (HECODE TEXT, HENAME TEXT)");
				f.Scalar("INSERT INTO SEDFCUSTOMERS VALUES ('C1', 'One'), ('C2', 'Two')");
				var args = new poFormArgs { EditValue = "f7f6927a-b1eb-47d8-9f6f-211f2108dadd" };
				// Answered forms and message boxes are captured by the fixture, so the runner's
				// log lands in f.Dialogs.Messages instead of waiting on a user.
				f.Session.AppContext.GetService<IpoActionsFactory>().FormShowDialog("Poseidon", "ExecuteAppImport", null, args);
				Assert.Equal(2L, f.Long("SELECT COUNT(*) FROM HECUSTOMERS"));
				Assert.Contains("Info : Capital: Customers: 2 rows imported.", f.Dialogs.Messages);
			}
		}

		[Fact]
		public void SetupWizardSavesTheStagedCompanyOnOk()
		{
			using (var f = new CapitalFixture())
			{
				f.Scalar("CREATE TABLE SEDFCOMPANY (HENAME TEXT, HEDISTINCTIVETITLE TEXT, HETIN TEXT, HEDOYNAME TEXT)");
				f.Scalar("INSERT INTO SEDFCOMPANY VALUES ('New name', 'Title', '099112233', 'X')");
				// When the setup wizard opens, this answer presses OK on it in place of a user.
				f.Forms.Answers[nameof(heSetupWizardF)] = form => ((heSetupWizardF)form).Ok();
				f.Session.AppContext.GetService<IpoActionsFactory>().Invoke("Hercules", "SetupWizard");
				Assert.Equal("New name", f.Scalar("SELECT HENAME FROM HECOMPANIES"));
				Assert.Equal("099112233", f.Scalar("SELECT HETIN FROM HECOMPANIES"));
			}
		}
	}
}
