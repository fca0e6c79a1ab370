using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using Xunit;
using static seDataTransfer.Tests.CapitalFixture;

namespace seDataTransfer.Tests
{
	/// <summary>Import from WinEra from the host's menu, as a new user runs it.</summary>
	[Collection("Host")]
	public class WinEraTransferTests
	{
		[Fact]
		public void TheWinEraPathLeavesTheSampleOfItsCompanyInTheErp()
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new SqlSourceWizardFixture())
			try
			{
				f.ErpLookUps();
				Form form = f.OpenWizard("WinEra");
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				Field<BaseEdit>(form, "poDateImpCap").EditValue = new DateTime(2026, 6, 30);

				// Windows authentication: the database list's connection ends in its error, not a crash, and
				// Next keeps the page.
				Assert.NotEmpty(f.ListDatabasesWithWindowsLogin(form));
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);

				// Another system's database fails WinEra's own check and keeps the page.
				Assert.Contains("WinEra", f.Connect(form, "Control"));
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidWinEraDatabase"), wizard.LastValidationError);

				// A WinEra database older than 23.04.04 is refused.
				f.Source("WinEra", "UPDATE db_update SET dbu_version = '23.04.03'");
				f.Connect(form, "WinEra");
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidWinEraDatabaseVersion"), wizard.LastValidationError);
				f.Source("WinEra", "UPDATE db_update SET dbu_version = '23.10.01'");

				// Choosing the database lists the source's company.
				f.Connect(form, "WinEra");
				var company = Assert.Single(Field<ImageComboBoxEdit>(form, "poImageComboBoxCompanies").Properties.Items.Cast<ImageComboBoxItem>());
				Assert.Equal("ΑΛΦΑ ΕΜΠΟΡΙΚΗ Α.Ε.", company.Description);
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.Equal(company.Value.ToString(), f.Scalar("SELECT HEEXTCOMPID FROM SEDFPROCESSES"));
				Assert.Equal(new DateTime(2026, 6, 30), Convert.ToDateTime(f.Scalar("SELECT HEENDDATE FROM SEDFPROCESSES")).Date);

				// Its common data are staged.
				Assert.Equal("poRetrieveData", wizard.SelectedPage.Name);
				Assert.True(wizard.PerformNext());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				Assert.Empty(f.Dialogs.Messages.Where(m => m.StartsWith("Error")));
				Assert.Equal(2L, f.Rows("SEDFCOUNTRIES"));
				Assert.Equal(1L, f.Rows("SEDFSTOCKSPACE"));

				// Masters, app imports and Finish: the sample's customers, suppliers and items are in the ERP,
				// the company stays (WinEra stages no company), no staging table is left, the process is complete.
				Assert.Equal(3, f.RunToEnd(form));
				f.AssertTheSampleIsInTheErp("Company");
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}
	}
}
