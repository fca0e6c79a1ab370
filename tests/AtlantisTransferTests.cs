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
	/// <summary>Import from Atlantis from the host's menu, as a new user runs it.</summary>
	[Collection("Host")]
	public class AtlantisTransferTests
	{
		[Fact]
		public void TheAtlantisPathLeavesTheChosenCompanysSampleInTheErp()
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new SqlSourceWizardFixture())
			try
			{
				f.ErpLookUps();
				Form form = f.OpenWizard("Atlantis");
				var wizard = Field<WizardControl>(form, "poWizardControl1");

				// Windows authentication: the database list's connection ends in its error, not a crash, and
				// Next keeps the page.
				Assert.NotEmpty(f.ListDatabasesWithWindowsLogin(form));
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);

				// Another system's database has no COMPANY table: Atlantis's own check keeps the page.
				Assert.Contains("Atlantis", f.Connect(form, "Business"));
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidAtlantisDatabase"), wizard.LastValidationError);

				// The company-details page lists the source's companies, also after the database list is
				// asked for again while its first database (Atlantis) is the chosen one.
				f.Connect(form, "Atlantis");
				f.Connect(form, "Atlantis");
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.Equal("poCompanyDetails", wizard.SelectedPage.Name);
				var company = Assert.Single(Field<ImageComboBoxEdit>(form, "poImageComboBoxCompanies").Properties.Items.Cast<ImageComboBoxItem>());
				Assert.Equal("ΔΟΚΙΜΑΣΤΙΚΗ ΕΜΠΟΡΙΚΗ Α.Ε.", company.Description);

				// The start date must begin a fiscal year of the current company.
				Field<BaseEdit>(form, "poDateFrom").EditValue = new DateTime(2026, 2, 1);
				Field<BaseEdit>(form, "poDateImp").EditValue = new DateTime(2026, 6, 30);
				Assert.False(wizard.PerformNext());
				Assert.Equal("Migration start date does not match any fiscal year's start date!", wizard.LastValidationError);
				Field<BaseEdit>(form, "poDateFrom").EditValue = new DateTime(2026, 1, 1);
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.Equal(company.Value.ToString(), f.Scalar("SELECT HEEXTCOMPID FROM SEDFPROCESSES"));
				Assert.Equal(new DateTime(2026, 1, 1), Convert.ToDateTime(f.Scalar("SELECT HESTARTDATE FROM SEDFPROCESSES")).Date);
				Assert.Equal(new DateTime(2026, 6, 30), Convert.ToDateTime(f.Scalar("SELECT HEENDDATE FROM SEDFPROCESSES")).Date);

				// The sample passes its checks and its common data are staged.
				Assert.Equal("poRetrieveData", wizard.SelectedPage.Name);
				Assert.True(wizard.PerformNext());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				Assert.Empty(f.Dialogs.Messages.Where(m => m.StartsWith("Error")));
				Assert.Equal(4L, f.Rows("SEDFCOUNTRIES"));
				Assert.Equal(4L, f.Rows("SEDFCITIES"));
				Assert.Equal(2L, f.Rows("SEDFCURRENCIES"));
				Assert.Equal(3L, f.Rows("SEDFVATCLASSES"));
				Assert.Equal(1L, f.Rows("SEDFSTOCKSPACE"));

				// Masters, app imports and Finish: the sample's customers, suppliers and items are in the ERP,
				// the company set-up took the source's company, no staging table is left, the process is complete.
				Assert.Equal(3, f.RunToEnd(form));
				f.AssertTheSampleIsInTheErp("ΔΟΚΙΜΑΣΤΙΚΗ ΕΜΠΟΡΙΚΗ Α.Ε.");
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}
	}
}
