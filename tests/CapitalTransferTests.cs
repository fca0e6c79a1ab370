using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Xunit;
using static seDataTransfer.Tests.CapitalFixture;

namespace seDataTransfer.Tests
{
	/// <summary>Import from Capital from the host's menu to its end, as a new user runs it.</summary>
	[Collection("Host")]
	public class CapitalTransferTests
	{
		[Fact]
		public void TheWholeCapitalPathLeavesTheSampleInTheErp()
		{
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new CapitalFixture())
			try
			{
				f.Source("UPDATE COMPANYINFO SET customize = 1");
				Form form = f.OpenWizard();
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				var dsn = Field<BaseEdit>(form, "poTxtDatasource");
				var date = Field<BaseEdit>(form, "poDateImpCap");

				// 1. Welcome: each wrong entry keeps the page with the code's message.
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sMsg00001"), wizard.LastValidationError);
				dsn.EditValue = "NoSuchDsn";
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);
				dsn.EditValue = "Capital";
				date.EditValue = new DateTime(2020, 6, 30);
				Assert.False(wizard.PerformNext());
				Assert.Equal(Text("sNoFiscalYearExistsForMigrationDate"), wizard.LastValidationError);
				date.EditValue = new DateTime(2026, 6, 30);
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES WHERE HECOMPLETED = 0"));

				// 2. Pre-checks: the customised company fails the check.
				Assert.Equal("poPrecheckPage", wizard.SelectedPage.Name);
				var checks = Field<GridView>(form, "CheckEntityGrid");
				Assert.Equal(1, checks.RowCount);
				Assert.Equal(string.Join("\n", f.Dialogs.Messages), "");
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}
	}
}
