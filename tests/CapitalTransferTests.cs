using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Hercules.Win.Forms.Defined;
using Poseidon.Libs.UI.Schema;
using Poseidon.Win.Forms;
using seDataTransfer.Obj.Connectivity.Base;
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
			// ShowValidationError is static: it is silenced so a refused Next shows no message
			// box, and the finally block puts it back for other tests.
			var showValidationError = WizardControl.ShowValidationError;
			WizardControl.ShowValidationError = (w, text, icon) => { };
			using (var f = new CapitalFixture())
			try
			{
				// The ERP's own look-ups, as start.sh gives a new host database; one the ERP names otherwise
				// is mapped through a thesaurus entry.
				f.Session.AppContext.Db.ExecuteNonQuery(System.IO.File.ReadAllText(System.IO.Path.Combine(SourceFixture.Root, "stubs", "data", "HostLookups.sql")), null);
				f.Scalar("UPDATE HECOUNTRIES SET HENAME = 'Cyprus' WHERE HECODE = 'CY'");
				f.Scalar("INSERT INTO SEDFTHESAURUS (HEID, HESOURCENAME, HETARGETNAME) VALUES ('T1', 'ΚΥΠΡΟΣ', 'Cyprus')");
				// A customised company makes the Customize pre-check return one row, which the
				// pre-check page then shows.
				f.Source("UPDATE COMPANYINFO SET customize = 1");
				Form form = f.OpenWizard();
				var wizard = Field<WizardControl>(form, "poWizardControl1");
				var dsn = Field<BaseEdit>(form, "poTxtDatasource");
				var date = Field<BaseEdit>(form, "poDateImpCap");

				// 1. Welcome: each wrong entry keeps the page with the code's message.
				Assert.False(wizard.PerformNext());
				// With nothing entered, the page stops on the first message.
				Assert.Equal(Text("sMsg00001"), wizard.LastValidationError);
				dsn.EditValue = "NoSuchDsn";
				Assert.False(wizard.PerformNext());
				Assert.NotEmpty(wizard.LastValidationError);
				dsn.EditValue = "Capital";
				date.EditValue = new DateTime(2020, 6, 30);
				Assert.False(wizard.PerformNext());
				// No fiscal year covers 2020; the 2026 date below is accepted.
				Assert.Equal(Text("sNoFiscalYearExistsForMigrationDate"), wizard.LastValidationError);
				date.EditValue = new DateTime(2026, 6, 30);
				Assert.True(wizard.PerformNext(), wizard.LastValidationError);
				// Leaving the welcome page opens one process row, not yet completed.
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES WHERE HECOMPLETED = 0"));

				// 2. Pre-checks: the customised company fails the check.
				Assert.Equal("poPrecheckPage", wizard.SelectedPage.Name);
				var checks = Field<GridView>(form, "CheckEntityGrid");
				Assert.Equal(1, checks.RowCount);
				var checkButton = Field<GridColumn>(form, "checkColumn2");
				// The -1 and null starting values make the asserts fail if the details dialog
				// never opened.
				int shownRows = -1;
				string[] checkMenu = null;
				// The answer reads the details grid and menu, then closes the dialog so the button
				// click can return.
				f.Forms.Answers["sedfEntityDetailsF"] = d =>
				{
					var details = (heDefinedBaseF)d;
					shownRows = ((GridView)details.LayoutObjectByID<GridControl>(2).MainView).RowCount;
					checkMenu = details.FormMenu.Items.Select(i => i.Name).ToArray();
					d.Close();
				};
				// The last argument picks the column's button: 0 shows the failing rows, 1 runs
				// the check again.
				Assert.True(checks.PerformButtonClick(0, checkButton, 0));
				Assert.Equal(1, shownRows);
				Assert.Contains("sedfExportXlsx", checkMenu);
				// The source is mended; the check runs again and the wizard goes on to the retrieval.
				f.Source("UPDATE COMPANYINFO SET customize = 0");
				Assert.True(checks.PerformButtonClick(0, checkButton, 1));
				Assert.Equal(0, checks.RowCount);
				// Once no check fails, the wizard moves on by itself.
				Assert.Equal("poRetrieveData", wizard.SelectedPage.Name);

				// 3. Common data: every array entity of Capital is staged.
				Assert.True(wizard.PerformNext());
				Assert.Equal("poCommonDtPage", wizard.SelectedPage.Name);
				// This list is the one the page binds to, so later MappedCount asserts see what
				// the details dialogs saved.
				var common = (List<sedfArrayProperties>)((BindingSource)((poBaseF)form).BindingSources["bsCommonEntities"]).DataSource;
				Assert.Equal(2, common.Single(e => e.TableName == "SEDFCOUNTRIES").MappedCount);
				Assert.Contains(common, e => e.TableName == "SEDFCURRENCIES" && e.RowCount == 2);

				// 4. Entity details: the rows no look-up name matched are mapped by hand.
				MapByHand(f, form, "SEDFVATCLASSES", "ΦΠΑ 24%");
				MapByHand(f, form, "SEDFTAXOFFICEREPLACEMENTS", "Α΄ ΑΘΗΝΩΝ");
				Assert.Equal(3, common.Single(e => e.TableName == "SEDFVATCLASSES").MappedCount);
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFVATCLASSES WHERE HEPYLONNAME IS NULL"));
				// Next from the common data is asserted only once every entity is mapped.
				Assert.All(common, e => Assert.True(e.IsMappedTable, e.TableName));

				// 5. Masters.
				Assert.True(wizard.PerformNext(), string.Join("\n", f.Dialogs.Messages.Where(m => !m.StartsWith("Info"))));
				// After the common data the wizard passes through poRetrieveData again before the
				// masters page.
				Assert.Equal("poRetrieveData", wizard.SelectedPage.Name);
				// Leaving the common data saved their auto-code options (source codes kept).
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM HEAUTOCODEARRAYS WHERE HETABLENAME = 'heCountries' AND HEAUTOCODE = 0"));
				Assert.True(wizard.PerformNext());
				Assert.Equal("poEntitiesPage", wizard.SelectedPage.Name);
				var masters = (List<sedfMasterProperties>)((BindingSource)((poBaseF)form).BindingSources["bsMasterEntities"]).DataSource;
				Assert.Equal(3, masters.Single(e => e.TableName == "SEDFCUSTOMERS").RowCount);

				// 6. Import: each app import of Capital runs through the host's runner.
				Assert.True(wizard.PerformNext());
				Assert.Equal("poImportPage", wizard.SelectedPage.Name);
				var imports = Field<GridView>(form, "appImportView");
				Assert.Equal(3, imports.RowCount);
				// Each import row is run through its own button, so all three must succeed for the
				// counts below.
				for (int row = 0; row < imports.RowCount; row++)
					Assert.True(imports.PerformButtonClick(row, Field<GridColumn>(form, "appImportColumn2")));
				Assert.Equal(3L, f.Long("SELECT COUNT(*) FROM HECUSTOMERS"));
				Assert.Equal(2L, f.Long("SELECT COUNT(*) FROM HESUPPLIERS"));
				Assert.Equal(3L, f.Long("SELECT COUNT(*) FROM HEITEMS"));

				// 7. Finish: the company set-up is answered with OK; the staging tables go.
				f.Forms.Answers["heSetupWizardF"] = d => ((Hercules.Win.Framework.SystemForms.heSetupWizardF)d).Ok();
				Assert.True(wizard.PerformNext());
				Assert.Equal("ΕΨΙΛΟΝ ΕΜΠΟΡΙΚΗ Α.Ε.", f.Scalar("SELECT HENAME FROM HECOMPANIES"));
				// GROUP_CONCAT over no rows gives NULL, hence COALESCE; an empty string means
				// every staging table except SEDFPROCESSES and SEDFTHESAURUS was dropped.
				Assert.Equal("", f.Scalar("SELECT COALESCE(GROUP_CONCAT(name), '') FROM sqlite_master WHERE type = 'table' AND UPPER(name) LIKE 'SEDF%' AND UPPER(name) NOT IN ('SEDFPROCESSES', 'SEDFTHESAURUS')"));
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES WHERE HECOMPLETED = 1"));
				// After Finish the form may be either disposed or only hidden.
				Assert.True(form.IsDisposed || !form.Visible);
			}
			finally
			{
				WizardControl.ShowValidationError = showValidationError;
			}
		}

		[Fact]
		public void AWizardClosedAfterTheCommonDataResumesThereOrDeletesTheProcess()
		{
			using (var f = new CapitalFixture())
			{
				Form form = f.OpenWizardAtCommonData();
				// Cancelling after the common data leaves the process row open.
				Assert.True(Field<WizardControl>(form, "poWizardControl1").PerformCancel());

				// Cleared so First() below is the resume question of the next opening.
				f.Dialogs.Messages.Clear();
				form = f.OpenWizard();
				// The question names the company and the migration date of the open process.
				Assert.Equal("? " + Text("sProccessFoundCaption") + ": " + string.Format(Text("sProccessFoundText"), "Company", "30/06/2026"), f.Dialogs.Messages.First());
				Assert.Equal("poCommonDtPage", Field<WizardControl>(form, "poWizardControl1").SelectedPage.Name);
				Assert.Equal("Capital", Field<BaseEdit>(form, "poTxtDatasource").EditValue);
				var common = (List<sedfArrayProperties>)((BindingSource)((poBaseF)form).BindingSources["bsCommonEntities"]).DataSource;
				Assert.Equal(2, common.Single(e => e.TableName == "SEDFCOUNTRIES").RowCount);
				form.Close();

				// Answering no to the resume question deletes the process, and the wizard starts
				// again at the welcome page.
				f.Dialogs.Answer = (caption, text) => false;
				form = f.OpenWizard();
				Assert.Equal("poWelcomePage", Field<WizardControl>(form, "poWizardControl1").SelectedPage.Name);
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES"));
				form.Close();
			}
		}

		[Fact]
		public void TheDetailsDialogSavesAChosenTargetAndCreatesTheMissingRows()
		{
			using (var f = new CapitalFixture())
			{
				f.Source("INSERT INTO TRADINGCAUSE VALUES (1, 'ΠΩΛΗΣΗ')");
				// Two CY look-ups and two thesaurus candidates for ΚΥΠΡΟΣ give that row several
				// candidates, which opens the mapping dialog.
				f.Scalar("INSERT INTO HECOUNTRIES (HEID, HECODE, HENAME) VALUES ('G', 'GR', 'Greece'), ('C1', 'CY', 'Cyprus'), ('C2', 'CY2', 'Kypros')");
				f.Scalar("INSERT INTO SEDFTHESAURUS (HEID, HESOURCENAME, HETARGETNAME) VALUES ('T1', 'ΚΥΠΡΟΣ', 'Cyprus'), ('T2', 'ΚΥΠΡΟΣ', 'Kypros')");
				Form form = f.OpenWizardAtCommonData();
				var common = (List<sedfArrayProperties>)((BindingSource)((poBaseF)form).BindingSources["bsCommonEntities"]).DataSource;

				// Save: the target chosen through the look-up is written and becomes a thesaurus entry.
				f.Forms.Details(form, "SEDFCOUNTRIES", (view, column, lookUp) =>
				{
					// Rows are found by name, since the test does not rely on their order.
					int row = Enumerable.Range(0, view.RowCount).Single(r => (string)view.GetRowCellValue(r, "HECOUNTNAME") == "ΕΛΛΑΔΑ");
					// The look-up's value member is stored, found through the display text.
					view.SetRowCellValue(row, column, LookUpValue(lookUp, "Greece"));
					// A row with several thesaurus candidates opens the thesaurus-mapping dialog from its icon.
					f.Forms.Answers["sedfThesaurusMappingF"] = m =>
					{
						var mapping = (heDefinedBaseF)m;
						var candidates = (GridView)mapping.LayoutObjectByID<GridControl>(2).MainView;
						candidates.FocusedRowHandle = Enumerable.Range(0, candidates.RowCount).Single(r => (string)candidates.GetRowCellValue(r, "HETARGETNAME") == "Kypros");
						// Submit takes the focused candidate as the row's target.
						mapping.FormMenu.PerformClick(mapping.FormMenu.Items.Single(i => i.Kind == poFormMenuItemKind.Submit));
					};
					view.PerformCellClick(Enumerable.Range(0, view.RowCount).Single(r => (string)view.GetRowCellValue(r, "HECOUNTNAME") == "ΚΥΠΡΟΣ"), view.Columns["MapType"]);
					// The returned kind is the details menu item pressed once the callback is
					// done.
					return poFormMenuItemKind.SaveAndClose;
				});
				Assert.Equal("Greece", f.Scalar("SELECT HEPYLONNAME FROM SEDFCOUNTRIES WHERE HECOUNTNAME = 'ΕΛΛΑΔΑ'"));
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFTHESAURUS WHERE HESOURCENAME = 'ΕΛΛΑΔΑ' AND HETARGETNAME = 'Greece'"));
				Assert.Equal("Kypros", f.Scalar("SELECT HEPYLONNAME FROM SEDFCOUNTRIES WHERE HECOUNTNAME = 'ΚΥΠΡΟΣ'"));
				Assert.Equal(2, common.Single(e => e.TableName == "SEDFCOUNTRIES").MappedCount);

				// Create missing: the transport purpose the retrieval created is gone from the ERP and the
				// user cleared its mapping; Create missing creates it again and maps every row.
				f.Scalar("DELETE FROM HETRANSPORTPURPOSES");
				f.Forms.Details(form, "SEDFTRANSPORTPURPOSES", (view, column, lookUp) =>
				{
					// Row 0 is the only row: the source has one trading cause.
					view.SetRowCellValue(0, column, DBNull.Value);
					return poFormMenuItemKind.SaveAndClose;
				});
				Assert.Equal(0, common.Single(e => e.TableName == "SEDFTRANSPORTPURPOSES").MappedCount);
				// Submit here is Create missing.
				f.Forms.Details(form, "SEDFTRANSPORTPURPOSES", (view, column, lookUp) => poFormMenuItemKind.Submit);
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM HETRANSPORTPURPOSES WHERE HENAME = 'ΠΩΛΗΣΗ'"));
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFTRANSPORTPURPOSES WHERE HEPYLONNAME IS NULL"));
				Assert.Equal(1, common.Single(e => e.TableName == "SEDFTRANSPORTPURPOSES").MappedCount);
				form.Close();
			}
		}

		/// <summary>Gives each unmapped row of a common entity the look-up value shown as target, through its details.</summary>
		static void MapByHand(CapitalFixture f, Form form, string table, string target)
		{
			f.Forms.Details(form, table, (view, column, lookUp) =>
			{
				AnsweringForms.FillUnmapped(view, column, LookUpValue(lookUp, target));
				return poFormMenuItemKind.SaveAndClose;
			});
		}

		static object LookUpValue(RepositoryItemLookUpEdit lookUp, string display)
		{
			// First throws when no look-up row shows that text; columns are read through
			// DisplayMember and ValueMember rather than by name.
			return ((DataTable)lookUp.DataSource).Rows.Cast<DataRow>().First(r => r[lookUp.DisplayMember].ToString() == display)[lookUp.ValueMember];
		}
	}
}
