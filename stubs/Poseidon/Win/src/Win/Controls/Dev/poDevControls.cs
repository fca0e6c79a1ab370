// Stands in for the host's UI framework (Poseidon.Win.Controls.Dev): the host's wrappers of the
// DevExpress controls, with the few settings of their own that the forms use.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Poseidon.Win.Controls.Dev
{
	public class poWizardControl : DevExpress.XtraWizard.WizardControl { }

	public class poLayoutControl : DevExpress.XtraLayout.LayoutControl { }

	public class poGridControl : DevExpress.XtraGrid.GridControl { }

	public class poGridColumn : GridColumn { }

	/// <summary>A grid view whose auto-created columns are poGridColumns.</summary>
	public class poGridView : GridView
	{
		protected override GridColumn CreateColumn() { return new poGridColumn(); }
	}

	public class poRowColumnErrorEventArgs : EventArgs
	{
		public poRowColumnErrorEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public string ErrorText { get; set; }
		public ErrorType ErrorType { get; set; } = ErrorType.Critical;
	}
	public delegate void poRowColumnErrorEventHandler(object sender, poRowColumnErrorEventArgs e);

	/// <summary>A grid view that asks CustomRowColumnError for each shown cell's error and marks the cell with it.</summary>
	public class poDataInfoGridView : poGridView
	{
		DataGridView hooked;

		public event poRowColumnErrorEventHandler CustomRowColumnError;

		/// <summary>The error of a cell as CustomRowColumnError gives it (ErrorText null: none).</summary>
		public poRowColumnErrorEventArgs GetRowColumnError(int rowHandle, GridColumn column)
		{
			poRowColumnErrorEventArgs e = new poRowColumnErrorEventArgs(rowHandle, column);
			CustomRowColumnError?.Invoke(this, e);
			return e;
		}

		public override void RefreshData()
		{
			DataGridView g = GridControl?.Grid;
			if (g != null && g != hooked)
			{
				hooked = g;
				g.CellFormatting += OnCellFormatting;
			}
			base.RefreshData();
		}

		void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			GridColumn column = hooked.Columns[e.ColumnIndex].Tag as GridColumn;
			if (column == null) return;
			poRowColumnErrorEventArgs error = GetRowColumnError(e.RowIndex, column);
			string text = string.IsNullOrEmpty(error.ErrorText) ? "" : error.ErrorText;
			DataGridViewCell cell = hooked.Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (cell.ErrorText != text) cell.ErrorText = text;
		}
	}

	public class poControlEditorButton : EditorButton
	{
		public poControlEditorButton(ButtonPredefines kind) : base(kind) { }
	}

	public class poRepositoryButtonEdit : RepositoryItemButtonEdit { }

	/// <summary>A yes/no choice over the values (short)0 and (short)1.</summary>
	public class poRepositoryCheckComboBoxEdit : RepositoryItemImageComboBox
	{
		public poRepositoryCheckComboBoxEdit()
		{
			Items.Add(new ImageComboBoxItem("No", (short)0));
			Items.Add(new ImageComboBoxItem("Yes", (short)1));
		}

		public override BaseEdit CreateEditor() { return new poCheckComboBoxEdit(); }
	}

	/// <summary>The editor of a poRepositoryCheckComboBoxEdit: index 0 is No, 1 is Yes.</summary>
	public class poCheckComboBoxEdit : ImageComboBoxEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new poRepositoryCheckComboBoxEdit(); }
		public new poRepositoryCheckComboBoxEdit Properties { get { return (poRepositoryCheckComboBoxEdit)base.Properties; } }
	}

	public class poPictureEdit : PictureEdit { }

	public class poRepositoryPictureEdit : RepositoryItemPictureEdit
	{
		public override BaseEdit CreateEditor() { return new poPictureEdit(); }
	}

	public class poLabelControl : LabelControl { }

	public class poImageListBoxControl : ImageListBoxControl { }

	public class poProgressBarControl : ProgressBarControl { }

	public class poGroupControl : GroupControl { }

	public class poSimpleButton : SimpleButton { }

	public class poCheckEdit : CheckEdit { }

	public class poTextEdit : TextEdit { }

	public class poSpinEdit : SpinEdit { }

	public class poButtonEdit : ButtonEdit { }

	public class poDateEdit : DateEdit { }

	/// <summary>Settings of a poImageComboBoxEdit.</summary>
	public class poRepositoryImageComboBoxEdit : RepositoryItemImageComboBox
	{
		/// <summary>Whether the bound object takes the value while it is chosen (kept).</summary>
		public bool UpdateImmediatelyObject { get; set; }
		public override BaseEdit CreateEditor() { return new poImageComboBoxEdit(); }
	}

	public class poImageComboBoxEdit : ImageComboBoxEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new poRepositoryImageComboBoxEdit(); }
		public new poRepositoryImageComboBoxEdit Properties { get { return (poRepositoryImageComboBoxEdit)base.Properties; } }
	}
}
