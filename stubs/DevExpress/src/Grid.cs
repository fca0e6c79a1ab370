// Stands in for the DevExpress controls (DevExpress.XtraGrid): GridControl hosts a DataGridView
// that its GridView fills from the bound list (a BindingSource over a List<T> or a DataTable).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using X = DocumentFormat.OpenXml.Packaging;
using S = DocumentFormat.OpenXml.Spreadsheet;

namespace DevExpress.XtraGrid
{
	public class ViewRepositoryCollection : IEnumerable<BaseView>
	{
		readonly List<BaseView> list = new List<BaseView>();
		public BaseView this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public void Add(BaseView view) { if (!list.Contains(view)) list.Add(view); }
		public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
		public IEnumerator<BaseView> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>The grid: a DataGridView shown and driven by <see cref="MainView"/>.</summary>
	public class GridControl : Control, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		BaseView mainView;
		object dataSource;

		public GridControl()
		{
			Grid = new DataGridView
			{
				Dock = DockStyle.Fill,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				RowHeadersWidth = 24,
				SelectionMode = DataGridViewSelectionMode.CellSelect,
				MultiSelect = false,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			};
			Controls.Add(Grid);
			Size = new Size(400, 200);
		}

		/// <summary>The DataGridView that shows the rows (filled by the view).</summary>
		public DataGridView Grid { get; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				if (mainView == value) return;
				mainView?.Detach();
				mainView = value;
				if (value != null)
				{
					ViewCollection.Add(value);
					if (value.GridControl != this) value.GridControl = this;
					value.Attach();
				}
			}
		}

		/// <summary>The bound source (a BindingSource, list or DataTable); the view follows its changes.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; mainView?.Attach(); }
		}

		/// <summary>Writes the visible rows and columns of the main view to an .xlsx file.</summary>
		public void ExportToXlsx(string filePath) { (mainView as GridView)?.ExportToXlsx(filePath); }

		public void BeginInit() { }
		public void EndInit() { mainView?.Attach(); }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }

	public class OptionsColumn
	{
		public bool ReadOnly { get; set; }
		public bool AllowEdit { get; set; } = true;
	}

	public class GridColumn : Component
	{
		string fieldName = "", caption, name;
		/// <summary>
		/// New columns start visible here, and a column with no VisibleIndex takes its place in
		/// Columns order; in DevExpress a column added with Columns.Add stays hidden until it is
		/// made visible, which is why Columns.AddVisible exists there.
		/// </summary>
		bool visible = true;
		int visibleIndex = -1, width = 75;
		RepositoryItem columnEdit;
		DevExpress.Data.UnboundColumnType unboundType;

		public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
		public string Name { get { return name; } set { name = value; } }
		/// <summary>Header text; FieldName when not set.</summary>
		public string Caption { get { return string.IsNullOrEmpty(caption) ? fieldName : caption; } set { caption = value; Changed(); } }
		public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public DevExpress.Data.UnboundColumnType UnboundType { get { return unboundType; } set { unboundType = value; Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		/// <summary>Position among the visible columns; a negative value hides the column.</summary>
		public int VisibleIndex
		{
			get { return visible ? (visibleIndex >= 0 ? visibleIndex : AbsoluteIndex) : -1; }
			set { visibleIndex = value; visible = value >= 0; Changed(); }
		}
		/// <summary>
		/// Fixed is only stored, and nothing here reads it; DevExpress pins the column to the left
		/// or right edge of the view.
		/// </summary>
		public FixedStyle Fixed { get; set; }
		public object Tag { get; set; }
		public int Width { get { return width; } set { width = value; Changed(); } }
		public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
		public GridView View { get; internal set; }

		void Changed() { View?.OnColumnsChanged(); }
		public override string ToString() { return Caption; }
	}

	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		readonly GridView view;
		readonly List<GridColumn> list = new List<GridColumn>();
		internal GridColumnCollection(GridView view) { this.view = view; }
		public GridColumn this[int index] { get { return list[index]; } }
		/// <summary>The column with this FieldName, or null.</summary>
		public GridColumn this[string fieldName] { get { return list.Find(c => c.FieldName == fieldName); } }
		public int Count { get { return list.Count; } }
		public GridColumn Add(GridColumn column) { column.View = view; list.Add(column); view.OnColumnsChanged(); return column; }
		public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) { c.View = view; list.Add(c); } view.OnColumnsChanged(); }
		public int IndexOf(GridColumn column) { return list.IndexOf(column); }
		public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ScrollVisibility { Never, Always, Auto }

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
		{
			Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData;
		}
		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Row { get; }
		public bool IsGetData { get; }
		public bool IsSetData { get { return !IsGetData; } }
		public object Value { get; set; }
	}
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

	public class RowFilterEventArgs : EventArgs
	{
		public RowFilterEventArgs(int listSourceRow) { ListSourceRow = listSourceRow; Visible = true; }
		public int ListSourceRow { get; }
		public bool Visible { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl gridControl;
		public string Name { get; set; }
		public GridControl GridControl
		{
			get { return gridControl; }
			set
			{
				if (gridControl == value) return;
				gridControl = value;
				if (value != null && value.MainView != this) value.MainView = this;
			}
		}
		/// <summary>The grid's data source (the BindingSource the forms bind).</summary>
		public object DataSource { get { return gridControl?.DataSource; } }
		public abstract void RefreshData();
		internal abstract void Attach();
		internal abstract void Detach();
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	public class GridOptionsBehavior
	{
		internal GridView View;
		bool editable = true;
		/// <summary>
		/// Both options are stored but never read, so the DataGridView never lets the user add or
		/// delete rows; DevExpress acts on these settings.
		/// </summary>
		public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
		/// <summary>Create columns ("col" + field name) from the data when the view has none.</summary>
		public bool AutoPopulateColumns { get; set; } = true;
		public bool Editable { get { return editable; } set { editable = value; View?.OnColumnsChanged(); } }
	}

	public class GridOptionsView
	{
		internal GridView View;
		bool columnAutoWidth = true;
		/// <summary>
		/// ShowGroupPanel is only stored, and no group panel is ever drawn; DevExpress shows one
		/// above the rows when this is true.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;
		public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; View?.OnColumnsChanged(); } }
	}

	/// <summary>
	/// Rows of the bound list shown in the GridControl's DataGridView. Row handles are indexes of
	/// the visible (filtered) rows. Cells of button editors draw their buttons; a click on one
	/// focuses the row, then raises the editor's ButtonClick (also <see cref="PerformButtonClick"/>).
	/// </summary>
	public class GridView : BaseView
	{
		IList list;
		IBindingList bindingList;
		BindingSource bindingSource;
		List<int> rows = new List<int>();
		int focusedRowHandle = GridControl.InvalidRowHandle;
		bool building, attached, hooked, committing, rebuildPending;
		readonly List<GridColumn> shown = new List<GridColumn>();

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			OptionsView.View = this;
			OptionsBehavior.View = this;
		}

		public GridColumnCollection Columns { get; }
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		/// <summary>
		/// HorzScrollVisibility is stored and never read; in DevExpress it decides whether the
		/// horizontal scroll bar is shown.
		/// </summary>
		public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
		/// <summary>
		/// Setting FocusedColumn here only records the column, and the DataGridView's current cell
		/// stays where it was; in DevExpress, setting it also moves cell focus to that column.
		/// </summary>
		public GridColumn FocusedColumn { get; set; }

		public event RowFilterEventHandler CustomRowFilter;
		public event CancelEventHandler ShowingEditor;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CellValueChangedEventHandler CellValueChanged;

		DataGridView Grid { get { return GridControl?.Grid; } }

		/// <summary>Creates the columns of AutoPopulateColumns; a subclass returns its own column type.</summary>
		protected virtual GridColumn CreateColumn() { return new GridColumn(); }

		#region data source
		internal override void Attach()
		{
			Detach();
			if (GridControl == null) return;
			attached = true;
			HookGrid();
			object ds = GridControl.DataSource;
			bindingSource = ds as BindingSource;
			if (bindingSource != null)
			{
				list = bindingSource;
				bindingSource.ListChanged += OnListChanged;
				bindingSource.PositionChanged += OnPositionChanged;
			}
			else
			{
				list = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
				bindingList = list as IBindingList;
				if (bindingList != null) bindingList.ListChanged += OnListChanged;
			}
			RefreshData();
		}

		internal override void Detach()
		{
			if (bindingSource != null)
			{
				bindingSource.ListChanged -= OnListChanged;
				bindingSource.PositionChanged -= OnPositionChanged;
			}
			if (bindingList != null) bindingList.ListChanged -= OnListChanged;
			bindingSource = null;
			bindingList = null;
			list = null;
			rows = new List<int>();
			attached = false;
		}

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (building) return;
			if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
			{
				int h = rows.IndexOf(e.NewIndex);
				if (h >= 0) { FillRow(h); return; }
			}
			RefreshData();
		}

		void OnPositionChanged(object sender, EventArgs e)
		{
			if (building || bindingSource == null) return;
			int h = rows.IndexOf(bindingSource.Position);
			if (h >= 0 && h != focusedRowHandle) SetFocusedRow(h, true);
		}

		/// <summary>Re-reads the list: filter (CustomRowFilter), values, unbound data and cell editors.</summary>
		public override void RefreshData()
		{
			if (GridControl == null) return;
			if (list != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
			rows = new List<int>();
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					RowFilterEventArgs e = new RowFilterEventArgs(i);
					CustomRowFilter?.Invoke(this, e);
					if (!e.Handled || e.Visible) rows.Add(i);
				}
			}
			int focus = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(focusedRowHandle, rows.Count - 1));
			if (focus >= 0 && bindingSource != null && rows.IndexOf(bindingSource.Position) >= 0 && focusedRowHandle == GridControl.InvalidRowHandle)
				focus = rows.IndexOf(bindingSource.Position);
			BuildRows();
			SetFocusedRow(focus, false);
		}

		/// <summary>
		/// The new columns are appended after any existing ones, whereas DevExpress PopulateColumns
		/// removes the existing columns first.
		/// </summary>
		public void PopulateColumns()
		{
			if (list == null) return;
			foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
			{
				GridColumn c = CreateColumn();
				c.FieldName = pd.Name;
				c.Name = "col" + pd.Name;
				c.Caption = pd.DisplayName;
				Columns.Add(c);
			}
		}
		#endregion

		#region rows and values
		public int RowCount { get { return rows.Count; } }
		public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }

		/// <summary>The list item of the row: the T of a List&lt;T&gt;, a DataRowView of a DataTable.</summary>
		public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null; }
		public object GetFocusedRow() { return GetRow(focusedRowHandle); }
		public DataRow GetDataRow(int rowHandle) { DataRowView v = GetRow(rowHandle) as DataRowView; return v?.Row; }

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			object row = GetRow(rowHandle);
			if (row == null || column == null) return null;
			if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
			{
				CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rows[rowHandle], row, null, true);
				CustomUnboundColumnData?.Invoke(this, e);
				return e.Value;
			}
			return GetFieldValue(row, column.FieldName);
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			GridColumn c = Columns[fieldName];
			return c != null ? GetRowCellValue(rowHandle, c) : GetFieldValue(GetRow(rowHandle), fieldName);
		}

		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

		/// <summary>The text the cell shows (a look-up's display text, numbers as text).</summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			object v = GetRowCellValue(rowHandle, column);
			RepositoryItem item = GetRowCellRepositoryItem(rowHandle, column);
			if (item != null) return item.GetDisplayText(v);
			return v == null || v is DBNull ? "" : Convert.ToString(v);
		}
		public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName]); }

		/// <summary>Writes a cell value into the row, then raises CellValueChanged.</summary>
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			object row = GetRow(rowHandle);
			if (row == null || column == null) return;
			if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
			{
				CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rows[rowHandle], row, value, false));
			}
			else
			{
				building = true;
				try { SetFieldValue(row, column.FieldName, value); }
				finally { building = false; }
			}
			FillRow(rowHandle);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
		}
		public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName], value); }

		/// <summary>Removes the row from the bound list.</summary>
		public void DeleteRow(int rowHandle)
		{
			if (!IsValidRowHandle(rowHandle)) return;
			int index = rows[rowHandle];
			building = true;
			try { list.RemoveAt(index); }
			finally { building = false; }
			RefreshData();
		}

		public int FocusedRowHandle { get { return focusedRowHandle; } set { SetFocusedRow(value, true); } }

		void SetFocusedRow(int rowHandle, bool syncPosition)
		{
			if (!IsValidRowHandle(rowHandle)) rowHandle = rows.Count == 0 ? GridControl.InvalidRowHandle : focusedRowHandle;
			if (!IsValidRowHandle(rowHandle) && rows.Count > 0) rowHandle = 0;
			focusedRowHandle = rowHandle;
			if (IsValidRowHandle(rowHandle))
			{
				DataGridView g = Grid;
				bool b = building;
				building = true;
				try
				{
					if (g != null && g.Rows.Count > rowHandle && g.Columns.Count > 0 && (g.CurrentCell == null || g.CurrentCell.RowIndex != rowHandle))
					{
						int col = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : 0;
						g.CurrentCell = g.Rows[rowHandle].Cells[col];
					}
				}
				catch (InvalidOperationException) { }
				finally { building = b; }
				if (syncPosition && bindingSource != null && bindingSource.Position != rows[rowHandle])
				{
					building = true;
					try { bindingSource.Position = rows[rowHandle]; }
					finally { building = b; }
				}
			}
		}

		/// <summary>The editor of a cell: the column's ColumnEdit as changed by CustomRowCellEdit.</summary>
		public RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
		{
			CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
			CustomRowCellEdit?.Invoke(this, e);
			return e.RepositoryItem;
		}

		/// <summary>Whether the cell can be edited (before ShowingEditor).</summary>
		public bool CanEditCell(int rowHandle, GridColumn column) { return CanEditCell(column, GetRowCellRepositoryItem(rowHandle, column)); }

		bool CanEditCell(GridColumn column, RepositoryItem item)
		{
			if (!OptionsBehavior.Editable || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit) return false;
			if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound || string.IsNullOrEmpty(column.FieldName)) return false;
			if (item == null) return true;
			if (item.ReadOnly || item is RepositoryItemPictureEdit) return false;
			RepositoryItemButtonEdit be = item as RepositoryItemButtonEdit;
			return be == null || IsChoiceEditor(be) || be.TextEditStyle == TextEditStyles.Standard;
		}

		/// <summary>Focuses the row, then raises ShowingEditor; true when editing may start.</summary>
		public bool ShowEditor()
		{
			// In DevExpress, ShowEditor returns nothing and opens the in-place editor; this stub
			// opens nothing, only checks the cell, raises ShowingEditor and returns whether
			// editing may start.
			GridColumn col = FocusedColumn ?? shown.FirstOrDefault();
			if (!IsValidRowHandle(focusedRowHandle) || col == null || !CanEditCell(focusedRowHandle, col)) return false;
			CancelEventArgs e = new CancelEventArgs();
			ShowingEditor?.Invoke(this, e);
			return !e.Cancel;
		}

		/// <summary>Commits the cell being edited.</summary>
		public void PostEditor()
		{
			// DevExpress PostEditor returns a bool telling whether the value was saved; here it
			// returns nothing and only ends the DataGridView's edit mode.
			DataGridView g = Grid;
			if (g != null && g.IsCurrentCellInEditMode) g.EndEdit();
		}

		/// <summary>
		/// The fast argument is ignored, and columns are always sized to the currently displayed
		/// cells.
		/// </summary>
		public void BestFitColumns(bool fast) { Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }

		/// <summary>
		/// A click on button <paramref name="buttonIndex"/> of the cell: focuses the row and
		/// column, then raises the cell editor's ButtonClick (sender: an in-place editor holding
		/// the cell value). Returns false when the cell has no such enabled button.
		/// </summary>
		public bool PerformButtonClick(int rowHandle, GridColumn column, int buttonIndex = 0)
		{
			RepositoryItemButtonEdit item = IsValidRowHandle(rowHandle) && column != null ? GetRowCellRepositoryItem(rowHandle, column) as RepositoryItemButtonEdit : null;
			if (item == null || buttonIndex < 0 || buttonIndex >= item.Buttons.Count || !item.Buttons[buttonIndex].Enabled) return false;
			FocusedColumn = column;
			SetFocusedRow(rowHandle, true);
			BaseEdit editor = InPlaceEditor(item, rowHandle, column);
			item.RaiseButtonClick(editor, new ButtonPressedEventArgs(item.Buttons[buttonIndex]));
			return true;
		}

		/// <summary>A click on a cell: focuses it and raises its editor's Click (sender: an in-place editor).</summary>
		public void PerformCellClick(int rowHandle, GridColumn column)
		{
			if (!IsValidRowHandle(rowHandle) || column == null) return;
			FocusedColumn = column;
			SetFocusedRow(rowHandle, true);
			RepositoryItem item = GetRowCellRepositoryItem(rowHandle, column);
			if (item != null) item.RaiseClick(InPlaceEditor(item, rowHandle, column), EventArgs.Empty);
		}

		BaseEdit InPlaceEditor(RepositoryItem item, int rowHandle, GridColumn column)
		{
			BaseEdit editor = item.CreateEditor();
			editor.EditValue = GetRowCellValue(rowHandle, column);
			return editor;
		}
		#endregion

		#region field paths
		/// <summary>Value of a field path ("Properties.RowCount") on a list item or DataRowView.</summary>
		public static object GetFieldValue(object row, string path)
		{
			if (row == null || string.IsNullOrEmpty(path)) return null;
			object cur = row;
			foreach (string seg in path.Split('.'))
			{
				if (cur == null || cur is DBNull) return null;
				DataRowView drv = cur as DataRowView;
				DataRow dr = drv != null ? drv.Row : cur as DataRow;
				if (dr != null)
				{
					cur = dr.Table.Columns.Contains(seg) ? (drv != null ? drv[seg] : dr[seg]) : null;
					continue;
				}
				PropertyDescriptor pd = TypeDescriptor.GetProperties(cur).Find(seg, true);
				cur = pd?.GetValue(cur);
			}
			return cur;
		}

		static void SetFieldValue(object row, string path, object value)
		{
			string[] segs = path.Split('.');
			object owner = row;
			for (int i = 0; i < segs.Length - 1 && owner != null; i++) owner = GetFieldValue(owner, segs[i]);
			if (owner == null) return;
			string last = segs[segs.Length - 1];
			DataRowView drv = owner as DataRowView;
			DataRow dr = drv != null ? drv.Row : owner as DataRow;
			if (dr != null)
			{
				DataColumn dc = dr.Table.Columns[last];
				if (dc != null) dr[dc] = ConvertTo(value, dc.DataType) ?? DBNull.Value;
				return;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(owner).Find(last, true);
			if (pd != null && !pd.IsReadOnly) pd.SetValue(owner, ConvertTo(value, pd.PropertyType));
		}

		static Type GetFieldType(object row, string path)
		{
			string[] segs = path.Split('.');
			object owner = row;
			for (int i = 0; i < segs.Length - 1 && owner != null; i++) owner = GetFieldValue(owner, segs[i]);
			if (owner == null) return typeof(object);
			DataRowView drv = owner as DataRowView;
			DataRow dr = drv != null ? drv.Row : owner as DataRow;
			if (dr != null) return dr.Table.Columns.Contains(segs[segs.Length - 1]) ? dr.Table.Columns[segs[segs.Length - 1]].DataType : typeof(object);
			PropertyDescriptor pd = TypeDescriptor.GetProperties(owner).Find(segs[segs.Length - 1], true);
			return pd?.PropertyType ?? typeof(object);
		}

		static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull) return null;
			Type t = Nullable.GetUnderlyingType(type) ?? type;
			if (t.IsInstanceOfType(value) || t == typeof(object)) return value;
			string s = value as string;
			if (s != null && s.Length == 0 && t != typeof(string)) return null;
			if (t.IsEnum) return s != null ? Enum.Parse(t, s, true) : Enum.ToObject(t, value);
			if (s != null) return TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, s);
			return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
		}
		#endregion

		#region DataGridView
		/// <summary>Column or option changes rebuild the grid once, when it is next idle (or gets its handle).</summary>
		internal void OnColumnsChanged()
		{
			DataGridView g = Grid;
			if (!attached || building || g == null || rebuildPending) return;
			rebuildPending = true;
			if (g.IsHandleCreated) g.BeginInvoke((Action)(() => { if (rebuildPending) BuildRows(); }));
		}

		static bool IsImageColumn(GridColumn c) { return c.ColumnEdit is RepositoryItemPictureEdit; }
		static bool IsChoiceEditor(RepositoryItem item) { return item is RepositoryItemImageComboBox || item is RepositoryItemLookUpEdit; }
		static bool DrawsButtons(RepositoryItem item)
		{
			return item is RepositoryItemButtonEdit && !IsChoiceEditor(item) && !(item is RepositoryItemDateEdit) && !(item is RepositoryItemSpinEdit) && !(item is RepositoryItemTimeEdit);
		}

		void HookGrid()
		{
			DataGridView g = Grid;
			if (g == null || hooked) return;
			hooked = true;
			g.CellPainting += OnCellPainting;
			g.CellMouseClick += OnCellMouseClick;
			g.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !g.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly && !g.IsCurrentCellInEditMode) g.BeginEdit(true); };
			g.CurrentCellChanged += OnCurrentCellChanged;
			g.CellBeginEdit += OnCellBeginEdit;
			g.CellValueChanged += OnCellValueChanged;
			g.CurrentCellDirtyStateChanged += (s, e) => { if (g.CurrentCell is DataGridViewComboBoxCell && g.IsCurrentCellDirty) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
			g.DataError += (s, e) => { e.ThrowException = false; };
			g.HandleCreated += (s, e) => { if (rebuildPending) BuildRows(); };
		}

		void BuildRows()
		{
			DataGridView g = Grid;
			if (g == null) return;
			rebuildPending = false;
			bool b = building;
			building = true;
			try
			{
				if (g.IsCurrentCellInEditMode) g.CancelEdit();
				g.Rows.Clear();
				shown.Clear();
				shown.AddRange(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex));
				if (g.Columns.Count != shown.Count || !shown.Select((c, i) => g.Columns[i].Tag == c && g.Columns[i] is DataGridViewImageColumn == IsImageColumn(c)).All(x => x))
				{
					g.Columns.Clear();
					foreach (GridColumn c in shown)
					{
						DataGridViewColumn dc = IsImageColumn(c) ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal } : new DataGridViewTextBoxColumn();
						if (dc is DataGridViewImageColumn) dc.DefaultCellStyle.NullValue = null;
						dc.Name = c.Name ?? c.FieldName;
						dc.Tag = c;
						dc.SortMode = DataGridViewColumnSortMode.NotSortable;
						g.Columns.Add(dc);
					}
				}
				for (int i = 0; i < shown.Count; i++)
				{
					g.Columns[i].HeaderText = shown[i].Caption;
					g.Columns[i].Width = shown[i].Width;
				}
				g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				if (shown.Count == 0) return;
				for (int h = 0; h < rows.Count; h++)
				{
					g.Rows.Add();
					FillRow(h);
				}
			}
			finally { building = b; }
		}

		/// <summary>Writes the row's values, editors and read-only state into its grid cells.</summary>
		void FillRow(int rowHandle)
		{
			DataGridView g = Grid;
			if (g == null || rowHandle >= g.Rows.Count || g.Columns.Count != shown.Count) return;
			bool b = building;
			building = true;
			try
			{
				DataGridViewRow gr = g.Rows[rowHandle];
				for (int i = 0; i < shown.Count; i++)
				{
					GridColumn c = shown[i];
					RepositoryItem item = GetRowCellRepositoryItem(rowHandle, c);
					object v = GetRowCellValue(rowHandle, c);
					bool editable = CanEditCell(c, item);
					DataGridViewCell cell = gr.Cells[i];
					if (committing && g.IsCurrentCellInEditMode && g.CurrentCell == cell) continue;
					if (cell is DataGridViewImageCell)
					{
						cell.Value = v as Image;
					}
					else if (IsChoiceEditor(item) && editable)
					{
						DataGridViewComboBoxCell cb = cell as DataGridViewComboBoxCell;
						if (cb == null) { cb = new DataGridViewComboBoxCell { FlatStyle = FlatStyle.Flat }; gr.Cells[i] = cb; }
						cb.Items.Clear();
						foreach (string text in ChoiceTexts(item)) cb.Items.Add(text);
						string shownText = item.GetDisplayText(v);
						if (!cb.Items.Contains(shownText)) cb.Items.Add(shownText);
						cb.Value = shownText;
						cell = cb;
					}
					else
					{
						if (!(cell is DataGridViewTextBoxCell)) { cell = new DataGridViewTextBoxCell(); gr.Cells[i] = cell; }
						cell.Value = item != null ? item.GetDisplayText(v) : (v == null || v is DBNull ? "" : (v is Image ? "" : Convert.ToString(v)));
					}
					cell.Tag = item;
					cell.ReadOnly = !editable;
				}
			}
			finally { building = b; }
		}

		static IEnumerable<string> ChoiceTexts(RepositoryItem item)
		{
			RepositoryItemImageComboBox ic = item as RepositoryItemImageComboBox;
			if (ic != null) return ic.Items.Select(x => x.Description ?? Convert.ToString(x.Value));
			return ((RepositoryItemLookUpEdit)item).GetEntries().Select(x => x.Value);
		}

		static object ChoiceValue(RepositoryItem item, string text)
		{
			RepositoryItemImageComboBox ic = item as RepositoryItemImageComboBox;
			if (ic != null) return ic.Items.Where(x => (x.Description ?? Convert.ToString(x.Value)) == text).Select(x => x.Value).FirstOrDefault();
			return ((RepositoryItemLookUpEdit)item).GetEntries().Where(x => x.Value == text).Select(x => x.Key).FirstOrDefault();
		}

		static List<Rectangle> ButtonRects(RepositoryItemButtonEdit item, Rectangle cell)
		{
			List<Rectangle> result = new List<Rectangle>();
			int right = cell.Right - 1;
			for (int i = item.Buttons.Count - 1; i >= 0; i--)
			{
				EditorButton b = item.Buttons[i];
				int w = !b.Visible ? 0 : b.Width > 0 ? b.Width : b.Image != null ? b.Image.Width + 8 : 22;
				result.Insert(0, new Rectangle(right - w, cell.Top + 1, w, cell.Height - 3));
				right -= w;
			}
			return result;
		}

		void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			RepositoryItemButtonEdit item = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as RepositoryItemButtonEdit;
			if (item == null || !DrawsButtons(item)) return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			List<Rectangle> rects = ButtonRects(item, e.CellBounds);
			for (int i = 0; i < rects.Count; i++)
			{
				EditorButton b = item.Buttons[i];
				if (rects[i].Width == 0) continue;
				ButtonRenderer.DrawButton(e.Graphics, rects[i], b.Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
				if (b.Image != null)
					e.Graphics.DrawImage(b.Image, rects[i].Left + (rects[i].Width - b.Image.Width) / 2, rects[i].Top + (rects[i].Height - b.Image.Height) / 2, b.Image.Width, b.Image.Height);
				else
					TextRenderer.DrawText(e.Graphics, b.DisplayText, e.CellStyle.Font, rects[i], SystemColors.ControlText);
			}
			e.Handled = true;
		}

		void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
			GridColumn column = shown[e.ColumnIndex];
			RepositoryItem item = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as RepositoryItem;
			RepositoryItemButtonEdit be = item as RepositoryItemButtonEdit;
			if (be != null && DrawsButtons(be))
			{
				Rectangle bounds = Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				List<Rectangle> rects = ButtonRects(be, new Rectangle(0, 0, bounds.Width, bounds.Height));
				for (int i = 0; i < rects.Count; i++)
				{
					if (rects[i].Contains(e.X, e.Y)) { PerformButtonClick(e.RowIndex, column, i); return; }
				}
			}
			else if (item != null)
			{
				PerformCellClick(e.RowIndex, column);
			}
		}

		void OnCurrentCellChanged(object sender, EventArgs e)
		{
			if (building || Grid.CurrentCell == null) return;
			if (Grid.CurrentCell.ColumnIndex < shown.Count) FocusedColumn = shown[Grid.CurrentCell.ColumnIndex];
			if (Grid.CurrentCell.RowIndex != focusedRowHandle) SetFocusedRow(Grid.CurrentCell.RowIndex, true);
		}

		void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (building) return;
			FocusedColumn = e.ColumnIndex < shown.Count ? shown[e.ColumnIndex] : null;
			if (e.RowIndex != focusedRowHandle) SetFocusedRow(e.RowIndex, true);
			if (!ShowEditor()) e.Cancel = true;
		}

		void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (building || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
			GridColumn column = shown[e.ColumnIndex];
			DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			RepositoryItem item = cell.Tag as RepositoryItem;
			object value = cell.Value;
			if (IsChoiceEditor(item)) value = ChoiceValue(item, Convert.ToString(value));
			else
			{
				try { value = ConvertTo(value, GetFieldType(GetRow(e.RowIndex), column.FieldName)); }
				catch (Exception) { FillRow(e.RowIndex); return; }
			}
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
			committing = true;
			try { SetRowCellValue(e.RowIndex, column, value); }
			finally { committing = false; }
		}
		#endregion

		#region export
		/// <summary>Writes the visible columns (captions, then each row's values) to an .xlsx (Open XML SDK).</summary>
		public void ExportToXlsx(string filePath)
		{
			PostEditor();
			List<GridColumn> cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			using (X.SpreadsheetDocument doc = X.SpreadsheetDocument.Create(filePath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
			{
				X.WorkbookPart book = doc.AddWorkbookPart();
				book.Workbook = new S.Workbook();
				X.WorksheetPart sheetPart = book.AddNewPart<X.WorksheetPart>();
				S.SheetData data = new S.SheetData();
				sheetPart.Worksheet = new S.Worksheet(data);
				data.Append(XlsxRow(1, cols.Select(c => (object)c.Caption)));
				for (int h = 0; h < rows.Count; h++)
				{
					int rh = h;
					data.Append(XlsxRow((uint)h + 2, cols.Select(c =>
					{
						object v = GetRowCellValue(rh, c);
						return IsNumber(v) ? v : GetRowCellDisplayText(rh, c);
					})));
				}
				book.Workbook.AppendChild(new S.Sheets(new S.Sheet { Id = book.GetIdOfPart(sheetPart), SheetId = 1, Name = Name ?? "Sheet1" }));
			}
		}

		static bool IsNumber(object v) { return v is int || v is long || v is short || v is decimal || v is double || v is float || v is byte; }

		static S.Row XlsxRow(uint r, IEnumerable<object> values)
		{
			S.Row row = new S.Row { RowIndex = r };
			int c = 0;
			foreach (object v in values)
			{
				string col = "";
				for (int n = c++; n >= 0; n = n / 26 - 1) col = (char)('A' + n % 26) + col;
				S.Cell cell = new S.Cell { CellReference = col + r };
				if (IsNumber(v)) cell.CellValue = new S.CellValue(Convert.ToString(v, CultureInfo.InvariantCulture));
				else { cell.DataType = S.CellValues.InlineString; cell.InlineString = new S.InlineString(new S.Text(Convert.ToString(v))); }
				row.Append(cell);
			}
			return row;
		}
		#endregion
	}
}
