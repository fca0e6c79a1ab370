using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Poseidon.Libs.Base;
using Poseidon.Win.Forms;
using seDataTransfer.Obj.Connectivity.Base;
using Xunit;
using static seDataTransfer.Tests.CapitalFixture;

namespace seDataTransfer.Tests
{
	/// <summary>Import from Business from the host's menu, as a new user runs it.</summary>
	[Collection("Host")]
	public class BusinessTransferTests
	{
		[Fact]
		public void TheBusinessPathLeavesTheSampleInTheErp()
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new SqlSourceWizardFixture())
			try
			{
				f.ErpLookUps();
				Form form = f.OpenWizard("Business");
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				Field<BaseEdit>(form, "poDateImpCap").EditValue = new DateTime(2026, 6, 30);
				// The welcome page carries Business's extra button.
				var reports = Field<WizardButton>(form, "CustomButton");
				Assert.True(reports.Visible);
				Assert.Equal(Text("sImportFinancialDataReports"), reports.Text);

				// Windows authentication: the database list's connection ends in its error, not a crash, and
				// Next keeps the page.
				Assert.NotEmpty(f.ListDatabasesWithWindowsLogin(form));
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);

				// Another system's database is refused by Business's own check (am_base).
				Assert.Equal(new[] { "Atlantis", "Business", "Control", "WinEra" }, f.Connect(form, "Atlantis"));
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidBuisinessDatabase"), wizard.LastValidationError);

				// A Business database older than 16.3.0.0 is refused.
				f.Source("Business", "UPDATE X_App SET Vrsn = '16.2.0.0'");
				f.Connect(form, "Business");
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sInvalidBusinessDatabaseVersion"), wizard.LastValidationError);
				// 16.10.0.0 is later than 16.3.0.0.
				f.Source("Business", "UPDATE X_App SET Vrsn = '16.10.0.0'");

				// The sample passes its checks and its common data are staged.
				f.Connect(form, "Business");
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES WHERE HECOMPLETED = 0"));
				Assert.Equal("poRetrieveData", wizard.SelectedPage.Name);
				Assert.True(wizard.PerformNext());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				Assert.Empty(f.Dialogs.Messages.Where(m => m.StartsWith("Error")));
				Assert.Equal(4L, f.Rows("SEDFCOUNTRIES"));
				Assert.Equal(2L, f.Rows("SEDFCURRENCIES"));
				Assert.Equal(3L, f.Rows("SEDFVATCLASSES"));
				Assert.Equal(3L, f.Rows("SEDFTAXOFFICEREPLACEMENTS"));
				Assert.Equal(4L, f.Long("SELECT COUNT(*) FROM SEDFCOUNTRIES WHERE HEPYLONNAME IS NOT NULL"));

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

		[Theory]
		[InlineData("Atlantis")]
		[InlineData("Business")]
		public void AWizardClosedAfterTheCommonDataResumesThereWithItsConnection(string system)
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new SqlSourceWizardFixture())
			try
			{
				Form form = f.OpenWizard(system);
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				Field<BaseEdit>(form, "poDateImpCap").EditValue = new DateTime(2026, 6, 30);
				f.Connect(form, system);
				if (system == "Atlantis")
				{
					Assert.True(wizard.PerformNext(), wizard.LastValidationError);
					Field<BaseEdit>(form, "poDateFrom").EditValue = new DateTime(2026, 1, 1);
					Field<BaseEdit>(form, "poDateImp").EditValue = new DateTime(2026, 6, 30);
				}
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.True(wizard.PerformNext());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				Assert.True(wizard.PerformCancel());

				f.Dialogs.Messages.Clear();
				form = f.OpenWizard(system);
				wizard = Field<WizardControl>(form, "poWizardControl1");
				// The process is offered for resume (Atlantis with its range) and reopens on its step with
				// its connection and, where the source has several companies, its company; it goes on from
				// there to Finish.
				Assert.Equal("? " + Text("sProccessFoundCaption") + ": " + (system == "Business"
					? string.Format(Text("sProccessFoundText"), "Company", "30/06/2026")
					: string.Format(Text("sProccessFoundAtlantisText"), "Company", "01/01/2026", "30/06/2026")), f.Dialogs.Messages.First());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				Assert.Equal(f.Server, Field<BaseEdit>(form, "poTxtServerName").EditValue);
				Assert.Equal("sa", Field<BaseEdit>(form, "poTxtUserName").EditValue);
				Assert.Equal(system, Field<BaseEdit>(form, "poCmbDb").EditValue);
				if (system == "Atlantis")
					Assert.Equal("1", Field<BaseEdit>(form, "poImageComboBoxCompanies").EditValue?.ToString());
				var common = (List<sedfArrayProperties>)((BindingSource)((poBaseF)form).BindingSources["bsCommonEntities"]).DataSource;
				Assert.Equal(4, common.Single(e => e.TableName == "SEDFCOUNTRIES").RowCount);
				f.ErpLookUps();
				f.RunToEnd(form);
				Assert.Equal(1L, f.Rows("SEDFPROCESSES WHERE HECOMPLETED = 1"));
				form.Close();
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}

		[Fact]
		public void TheExtraButtonImportsTheReportsPointedAtTheSource()
		{
			using (var f = new SqlSourceWizardFixture())
			{
				Form form = f.OpenWizard("Business");
				f.Connect(form, "Business");
				Field<WizardButton>(form, "CustomButton").PerformClick();

				Assert.Equal("i " + form.Text + ": " + Text("sCustomReportsMigrationSuccess"), Assert.Single(f.Dialogs.Messages));
				var definition = poSys.Deserialize<poCustomReportDefinition>((byte[])f.Scalar("SELECT PODATA FROM POCUSTOMREPORTS"), true);
				Assert.Equal("SELECT cd, Dscr FROM [" + f.Server + "].Business.dbo.F_Company", definition.Tables[0].SQL);
				form.Close();
			}
		}
	}

}
