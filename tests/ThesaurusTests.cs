/*
 * Tests of the thesaurus screen that work through a Screen helper. The helper creates a temporary
 * database, seeds the page-size setting and the thesaurus rows, opens the form from the explorer
 * menu, and exposes the grid, the navigator and the form menu. Every test creates a Screen in a
 * using block, so Dispose closes the forms created through the answering factory, ends the
 * session, drops the database and deletes the temporary folder. Assertions read the table back
 * through Rows rather than the grid. File dialogs are answered by an Application.Idle handler, and
 * question dialogs by handlers stored in Forms.Answers under the form's name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Hercules.Win.Forms.Defined;
using Host;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Schema;
using Poseidon.Win.Controls.Complex;
using Poseidon.Win.Framework.Dialogs;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The thesaurus screen (004 sedfThesaurusF), opened from the menu and used through its own menu items and buttons.</summary>
	[Collection("Host")]
	public class ThesaurusTests
	{
		/// <summary>A host on a temporary database with the thesaurus rows given as (source, target) pairs.</summary>
		sealed class Screen : IDisposable
		{
			public TempHostDb Db { get; } = new TempHostDb();
			public HostSession Session { get; }
			public AnsweringForms Forms { get; }
			public heDefinedBaseF Form { get; private set; }
			/// <summary>
			/// Each instance gets its own folder from a fresh GUID, so import and export files of
			/// different tests never collide.
			/// </summary>
			readonly string folder = Path.Combine(Path.GetTempPath(), "thesaurus-" + Guid.NewGuid().ToString("N"));

			/// <summary>
			/// Pairs are read two at a time, so an odd count throws on pairs[i + 1]. The ids come
			/// from the even index, so three pairs are seeded as id0, id2 and id4.
			/// </summary>
			public Screen(int pageSize, params string[] pairs)
			{
				Directory.CreateDirectory(folder);
				Session = Db.Start();
				Forms = new AnsweringForms(Session.AppContext);
				// Registered before any form opens, so the forms the screen creates go through
				// Forms and can be disposed from Forms.Created.
				Session.AppContext.SetService<IpoFormsFactory>(Forms);
				// Written before Open so that the form's first load sees this page size.
				Db.Execute("UPDATE POSYS SET POVALINT = @p0 WHERE POKEY = 'Max Browser Records'", pageSize);
				for (int i = 0; i < pairs.Length; i += 2)
					Db.Execute("INSERT INTO SEDFTHESAURUS (HEID, HESOURCENAME, HETARGETNAME) VALUES (@p0, @p1, @p2)", "id" + i, pairs[i], pairs[i + 1]);
				Open();
			}

			public void Open()
			{
				// Closing the previous form first keeps the Single lookup below from finding two
				// sedfThesaurusF windows and throwing.
				Form?.Close();
				Session.ExplorerMenu.GetMemuItemByName("sedfThesaurus").PerformClick();
				Form = (heDefinedBaseF)Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "sedfThesaurusF");
			}

			public GridView View => (GridView)Form.LayoutObjectByID<GridControl>(2).MainView;
			/// <summary>The value typed into the grid's cell, as a user edits it.</summary>
			public void Type(int row, string field, object value) => Form.LayoutObjectByID<GridControl>(2).Grid.Rows[row].Cells[View.Columns[field].Name].Value = value;
			/// <summary>
			/// In PagingMovesByThePageSize, custom buttons 0 to 3 act as first, previous, next and
			/// last page.
			/// </summary>
			public poButtonsNavigator Navigator => Form.LayoutObjectByID<poButtonsNavigator>(5);
			public string File(string name) => Path.Combine(folder, name);

			/// <summary>
			/// Single throws unless exactly one menu item has this kind.
			/// </summary>
			public void Click(poFormMenuItemKind kind) => Form.FormMenu.PerformClick(Form.FormMenu.Items.Single(i => i.Kind == kind));

			/// <summary>Clicks the menu item, choosing path in the file dialog it opens.</summary>
			public void Click(poFormMenuItemKind kind, string path)
			{
				// Declared as null first so that the lambda can remove itself from
				// Application.Idle.
				EventHandler choose = null;
				choose = (s, e) =>
				{
					// Idle keeps firing while the modal file dialog runs its message loop, so this
					// polls until the dialog's window exists and does nothing before that.
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
					if (dialog == null)
						return;
					Application.Idle -= choose;
					// Reflection reads the window's private owner field to reach the FileDialog,
					// then its private file-name box and open/save button. Typing the path and
					// clicking closes the dialog with that file.
					object fileDialog = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
					T Part<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
					Part<ComboBox>("fileNameComboBox").Text = path;
					Part<Button>("openSaveButton").PerformClick();
				};
				Application.Idle += choose;
				Click(kind);
				// Removes the handler even when no dialog opened, so it cannot fire during later
				// tests.
				Application.Idle -= choose;
			}

			/// <summary>The rows of the table as "source=target", in the order of their sources.</summary>
			public string Rows()
			{
				// Ordering by source and then by target makes the result independent of insert and
				// grid order, and keeps two rows with the same source in a fixed order.
				var rows = Session.AppContext.Db.ExecuteResultSet("SELECT HESOURCENAME, HETARGETNAME FROM SEDFTHESAURUS ORDER BY HESOURCENAME, HETARGETNAME", null).Tables[0];
				return string.Join(",", rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "=" + r[1]));
			}

			/// <summary>The sources of the grid's rows, in its order.</summary>
			public string Shown() => string.Join(",", Enumerable.Range(0, View.RowCount).Select(r => View.GetRowCellValue(r, "heSourceName")));

			public void Dispose()
			{
				// Disposal order is forms, then session, then database, then the folder, which is
				// deleted recursively.
				foreach (Form form in Forms.Created.Where(f => !f.IsDisposed))
					form.Dispose();
				Session.Dispose();
				Db.Dispose();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SaveWritesTheAddedEditedAndDeletedRows()
		{
			using (var s = new Screen(1000, "Αθήνα", "ΑΘΗΝΑ", "Πάτρα", "ΠΑΤΡΑ", "Βόλος", "ΒΟΛΟΣ"))
			{
				// The grid lists the seeded rows in id order, so row 1 is Πάτρα, the row removed
				// below.
				Assert.Equal("id0,id2,id4", string.Join(",", Enumerable.Range(0, s.View.RowCount).Select(r => s.View.GetRowCellValue(r, "heID"))));
				s.View.SetRowCellValue(0, "heTargetName", "ATHENS");
				s.View.FocusedRowHandle = 1;
				s.Navigator.PerformClick(NavigatorButtonType.Remove);
				s.Navigator.PerformClick(NavigatorButtonType.Append);
				int added = s.View.FocusedRowHandle;
				s.View.SetRowCellValue(added, "heSourceName", "Χανιά");
				s.View.SetRowCellValue(added, "heTargetName", "ΧΑΝΙΑ");
				// A leading "*" in the caption marks unsaved changes, and it is gone after saving.
				Assert.StartsWith("*", s.Form.Caption);

				s.Click(poFormMenuItemKind.fmSave);

				Assert.Equal("Αθήνα=ATHENS,Βόλος=ΒΟΛΟΣ,Χανιά=ΧΑΝΙΑ", s.Rows());
				Assert.False(s.Form.Caption.StartsWith("*"));
				// Only the new row can have a 36-character id, because the seeded ids are id0 to
				// id4.
				Assert.Equal(1L, s.Db.Execute("SELECT COUNT(*) FROM SEDFTHESAURUS WHERE HESOURCENAME = 'Χανιά' AND LENGTH(HEID) = 36"));
			}
		}

		[Fact]
		public void AnotherPageSavesTheEditsAndCancelDropsThem()
		{
			// With a page size of 1, the next-page button leaves the first row's page, and the
			// edit there is written before the move. An edit on the second page is dropped by
			// Cancel, which also disposes the form.
			using (var s = new Screen(1, "Αθήνα", "ΑΘΗΝΑ", "Πάτρα", "ΠΑΤΡΑ"))
			{
				s.Type(0, "heTargetName", "ATHENS");
				s.Navigator.CustomButton(2).PerformClick();
				Assert.Equal("Αθήνα=ATHENS,Πάτρα=ΠΑΤΡΑ", s.Rows());

				s.Type(0, "heTargetName", "PATRA");
				s.Click(poFormMenuItemKind.fmCancel);
				Assert.Equal("Αθήνα=ATHENS,Πάτρα=ΠΑΤΡΑ", s.Rows());
				Assert.True(s.Form.IsDisposed);
			}
		}

		/// <summary>The button captioned with the text of seDataTransferWinConnectivity's seResources of that name (else that text), clicked.</summary>
		static void Click(Control dialog, string caption)
		{
			// Names that the fixture does not know, such as "Cancel", are used as literal
			// captions.
			caption = CapitalFixture.Text(caption) ?? caption;
			// Searches only the children of the dialog's direct children, and needs exactly one
			// button with that caption.
			Button button = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == caption);
			button.PerformClick();
		}

		/// <summary>
		/// The file brings a second target for Πάτρα, a new Βόλος and a ΑΘΗΝΑ=Αθήνα row. Replace
		/// leaves exactly the file's rows. Merge keeps the existing rows, adds Βόλος and
		/// Πάτρα=PATRA, and does not add ΑΘΗΝΑ. Cancel changes nothing.
		/// </summary>
		[Theory]
		[InlineData("sReplace", "ΑΘΗΝΑ=Αθήνα,Βόλος=ΒΟΛΟΣ,Πάτρα=PATRA")]
		[InlineData("sMerge", "Αθήνα=ΑΘΗΝΑ,Βόλος=ΒΟΛΟΣ,Πάτρα=PATRA,Πάτρα=ΠΑΤΡΑ")]
		[InlineData("Cancel", "Αθήνα=ΑΘΗΝΑ,Πάτρα=ΠΑΤΡΑ")]
		public void ImportReplacesOrMergesByTheButtonsCaption(string caption, string expected)
		{
			using (var s = new Screen(1000, "Αθήνα", "ΑΘΗΝΑ", "Πάτρα", "ΠΑΤΡΑ"))
			{
				string file = s.File("import.xml");
				System.IO.File.WriteAllText(file, "<NewDataSet><SEDFTHESAURUS><HESOURCENAME>Πάτρα</HESOURCENAME><HETARGETNAME>PATRA</HETARGETNAME></SEDFTHESAURUS>"
					+ "<SEDFTHESAURUS><HESOURCENAME>Βόλος</HESOURCENAME><HETARGETNAME>ΒΟΛΟΣ</HETARGETNAME></SEDFTHESAURUS>"
					+ "<SEDFTHESAURUS><HESOURCENAME>ΑΘΗΝΑ</HESOURCENAME><HETARGETNAME>Αθήνα</HETARGETNAME></SEDFTHESAURUS></NewDataSet>");
				s.Forms.Answers["poQuestionExtraF"] = q => Click(((poQuestionExtraF)q).MainPanel, caption);

				// fmCustom is the import item, fed the written file.
				s.Click(poFormMenuItemKind.fmCustom, file);

				Assert.Equal(expected, s.Rows());
				// The grid is expected to reload with as many rows as the table.
				Assert.Equal(expected.Split(',').Length, s.View.RowCount);
			}
		}

		[Fact]
		public void ExportThenImportGivesTheSameRows()
		{
			using (var s = new Screen(1000, "Αθήνα", "ΑΘΗΝΑ", "Πάτρα", "ΠΑΤΡΑ", "Βόλος", "ΒΟΛΟΣ"))
			{
				string file = s.File("export.xml");
				// fmCustom2 writes the export file. The table is then emptied, and the import's
				// question is answered Yes.
				s.Click(poFormMenuItemKind.fmCustom2, file);
				s.Db.Execute("DELETE FROM SEDFTHESAURUS");
				s.Forms.Answers["poQuestionExtraF"] = q => ((poQuestionExtraF)q).Answer(poDialogRes.drYes);

				s.Click(poFormMenuItemKind.fmCustom, file);

				Assert.Equal("Αθήνα=ΑΘΗΝΑ,Βόλος=ΒΟΛΟΣ,Πάτρα=ΠΑΤΡΑ", s.Rows());
			}
		}

		[Fact]
		public void PagingMovesByThePageSize()
		{
			// Five rows at two per page give pages a,b / c,d / e. Next is disabled on the last
			// page and Previous on the first.
			using (var s = new Screen(2, "a", "A", "b", "B", "c", "C", "d", "D", "e", "E"))
			{
				Assert.Equal("a,b", s.Shown());
				s.Navigator.CustomButton(2).PerformClick();
				Assert.Equal("c,d", s.Shown());
				s.Navigator.CustomButton(3).PerformClick();
				Assert.Equal("e", s.Shown());
				Assert.False(s.Navigator.CustomButton(2).Enabled);
				s.Navigator.CustomButton(1).PerformClick();
				Assert.Equal("c,d", s.Shown());
				s.Navigator.CustomButton(0).PerformClick();
				Assert.Equal("a,b", s.Shown());
				Assert.False(s.Navigator.CustomButton(1).Enabled);

				// With 'Browser Show All Records' set, the reopened form ignores the page size and
				// shows all five rows.
				s.Db.Execute("UPDATE POSYS SET POVALINT = 1 WHERE POKEY = 'Browser Show All Records'");
				s.Open();
				Assert.Equal("a,b,c,d,e", s.Shown());
			}
		}
	}
}
