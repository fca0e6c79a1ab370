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
	/// <summary>Import from Control from the host's menu, as a new user runs it.</summary>
	[Collection("Host")]
	public class ControlTransferTests
	{
		[Fact]
		public void TheControlPathLeavesTheSampleOfItsCompanyInTheErp()
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new SqlSourceWizardFixture())
			try
			{
				f.ErpLookUps();
				Form form = f.OpenWizard("Control");
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				Field<BaseEdit>(form, "poDateImpCap").EditValue = new DateTime(2026, 6, 30);

				// Windows authentication: the database list's connection ends in its error, not a crash, and
				// Next keeps the page.
				Assert.NotEmpty(f.ListDatabasesWithWindowsLogin(form));
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);

				// Another system's database fails Control's own check and keeps the page.
				Assert.Contains("Control", f.Connect(form, "WinEra"));
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidControlDatabase"), wizard.LastValidationError);

				// Choosing the database lists the source's company.
				f.Connect(form, "Control");
				var company = Assert.Single(Field<ImageComboBoxEdit>(form, "poImageComboBoxCompanies").Properties.Items.Cast<ImageComboBoxItem>());
				Assert.Equal("ΔΕΛΤΑ ΕΜΠΟΡΙΚΗ Α.Ε.", company.Description);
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

				// Masters, app imports and Finish: the sample's customers are in the ERP (Control ships
				// one app import), no staging table is left, the process is complete.
				Assert.Equal(1, f.RunToEnd(form));
				Assert.Equal(3L, f.Rows("HECUSTOMERS"));
				Assert.Equal("Company", f.Scalar("SELECT HENAME FROM HECOMPANIES"));
				Assert.Equal("", f.StagingTablesLeft());
				Assert.Equal(1L, f.Rows("SEDFPROCESSES WHERE HECOMPLETED = 1"));
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}
	}
}
