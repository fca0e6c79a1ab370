// Stands in for the host's UI framework (Hercules.Win.Forms.Defined): a "defined" form, whose
// controls are laid out in code by id (stacks of rows, each item taking its zoom factor's share of
// the row's width; grids take the height left), with a menu of form items at the top. The host runs
// DefineForm, Init, LoadData, then AfterUpdateCtrlsAndData.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Poseidon.Libs.UI.Schema;
using Poseidon.Win.Controls.Complex;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Controls.VS;
using Poseidon.Win.Forms;

namespace Hercules.Win.Forms.Defined
{
	/// <summary>The menu of a defined form: a tool bar of the items the form adds.</summary>
	public class poFormMenu
	{
		readonly List<KeyValuePair<poFormMenuItem, Action<poFormMenuItem>>> items = new List<KeyValuePair<poFormMenuItem, Action<poFormMenuItem>>>();

		public ToolStrip ToolStrip { get; } = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

		public IEnumerable<poFormMenuItem> Items { get { return items.Select(i => i.Key); } }

		public void AddItem(poFormMenuItem item, Action<poFormMenuItem> action)
		{
			items.Add(new KeyValuePair<poFormMenuItem, Action<poFormMenuItem>>(item, action));
			ToolStripButton b = new ToolStripButton(item.Caption) { Name = item.Name ?? item.Kind.ToString(), Enabled = item.Enabled };
			b.Click += (s, e) => PerformClick(item);
			ToolStrip.Items.Add(b);
		}

		/// <summary>Runs the item's action, as a click on it does.</summary>
		public void PerformClick(poFormMenuItem item)
		{
			foreach (KeyValuePair<poFormMenuItem, Action<poFormMenuItem>> i in items.Where(i => i.Key == item).ToList())
				i.Value?.Invoke(item);
		}
	}

	public class heDefinedBaseF : poBaseF
	{
		readonly Dictionary<int, Control> objects = new Dictionary<int, Control>();
		readonly Dictionary<int, BaseLayoutItem> layoutItems = new Dictionary<int, BaseLayoutItem>();
		readonly Stack<DefinedStack> stacks = new Stack<DefinedStack>();
		BindingSource lastGridSource;

		public heDefinedBaseF()
		{
			DefinedStack root = new DefinedStack(null) { Dock = DockStyle.Fill };
			MainPanel.Controls.Add(root);
			stacks.Push(root);
			Controls.Add(FormMenu.ToolStrip);
		}

		/// <summary>The form itself, as the host's form behind the definition.</summary>
		public poBaseF Form { get { return this; } }
		public poFormMenu FormMenu { get; } = new poFormMenu();
		public string Caption { get { return Text; } set { Text = value; } }
		public bool Resizable
		{
			get { return FormBorderStyle == FormBorderStyle.Sizable; }
			set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog; }
		}
		/// <summary>The highest layout id the form uses (kept).</summary>
		public short LayoutMaxID { get; set; }
		/// <summary>Whether the user changed data not yet saved.</summary>
		public bool ScreenerIsDirty { get; set; }

		internal override void InitForm()
		{
			DefineForm();
			base.InitForm();
			LoadData();
			AfterUpdateCtrlsAndData();
		}

		/// <summary>Lays out the form's controls (Layout* calls).</summary>
		protected virtual void DefineForm() { }

		/// <summary>Loads the form's data.</summary>
		protected virtual void LoadData() { }

		/// <summary>Runs after the data is loaded: the look-up editors of the grids load their arrays.</summary>
		protected virtual void AfterUpdateCtrlsAndData()
		{
			foreach (poGridControl grid in objects.Values.OfType<poGridControl>())
			{
				bool loaded = false;
				foreach (poRepositoryLookUpArray lookUp in grid.RepositoryItems.OfType<poRepositoryLookUpArray>().Where(r => r.DataSource == null))
				{
					lookUp.Load(AppContext);
					loaded = true;
				}
				if (loaded) grid.MainView?.RefreshData();
			}
		}

		#region layout
		/// <summary>The control laid out under id.</summary>
		public T LayoutObjectByID<T>(int id) where T : class
		{
			Control c;
			return objects.TryGetValue(id, out c) ? c as T : null;
		}

		/// <summary>The layout item of id (Visibility Never hides it).</summary>
		public BaseLayoutItem GetLayoutItem(int id)
		{
			BaseLayoutItem item;
			return layoutItems.TryGetValue(id, out item) ? item : null;
		}

		public void LayoutStack(short id, int zoomFactor, bool refreshLayout, string caption = null, Action action = null)
		{
			DefinedStack stack = new DefinedStack(caption);
			Add(id, zoomFactor, stack, stack, stack.Group);
			stacks.Push(stack);
			try { action?.Invoke(); }
			finally { stacks.Pop(); }
		}

		public void LayoutGrid(short id, int zoomFactor, bool refreshLayout, string caption = null, string bindingSourceAlias = null,
			poDefinedLayoutGridMode kind = poDefinedLayoutGridMode.grmDefault, Action action = null)
		{
			poGridControl grid = new poGridControl { Name = "grid" + id };
			poGridView view = new poGridView { Name = "view" + id };
			grid.MainView = view;
			poBindingSource source = bindingSourceAlias == null ? null : BindingSources[bindingSourceAlias];
			grid.DataSource = source;
			lastGridSource = source;
			Add(id, zoomFactor, grid, Captioned(caption, grid, true), null);
			action?.Invoke();
		}

		public void LayoutButtonsNavigator(short id, int zoomFactor, bool refreshLayout, string caption, short userButtonIdStart)
		{
			poButtonsNavigator navigator = new poButtonsNavigator { Name = "navigator" + id, BindingSource = lastGridSource };
			Add(id, zoomFactor, navigator, Captioned(caption, navigator, false), null);
		}

		public void LayoutTextEdit(short id, int zoomFactor, bool refreshLayout, string caption, string bindingSourceAlias, string fieldName)
		{
			poTextEdit edit = new poTextEdit { Name = "edit" + id };
			BindWhenReady(edit, BindingSources[bindingSourceAlias], fieldName);
			Add(id, zoomFactor, edit, Captioned(caption, edit, false), null);
		}

		public void LayoutCheckComboBoxEdit(short id, int zoomFactor, bool refreshLayout, string caption)
		{
			poCheckComboBoxEdit edit = new poCheckComboBoxEdit { Name = "edit" + id };
			Add(id, zoomFactor, edit, Captioned(caption, edit, false), null);
		}

		public void LayoutEmptySpace(short id, int zoomFactor, bool refreshLayout)
		{
			Panel space = new Panel { Name = "space" + id, Height = 22 };
			Add(id, zoomFactor, space, space, null);
		}

		void Add(short id, int zoomFactor, Control control, Control cell, BaseLayoutItem item)
		{
			DefinedStack parent = stacks.Peek();
			if (item == null) item = new LayoutControlItem { Control = cell };
			item.Name = "layoutItem" + id;
			objects[id] = control;
			layoutItems[id] = item;
			parent.AddCell(cell, zoomFactor, item);
		}

		/// <summary>The control with its caption on its left (or above, for a grid), or the control alone.</summary>
		static Control Captioned(string caption, Control control, bool above)
		{
			if (string.IsNullOrEmpty(caption)) return control;
			Panel panel = new Panel { Height = control.Height };
			Label label = new Label { Text = caption, Dock = above ? DockStyle.Top : DockStyle.Left, Width = 110, Height = 18, TextAlign = ContentAlignment.MiddleLeft };
			control.Dock = DockStyle.Fill;
			panel.Controls.Add(control);
			panel.Controls.Add(label);
			return panel;
		}

		/// <summary>Binds the editor's EditValue to the field once the source's rows have it.</summary>
		static void BindWhenReady(Control edit, BindingSource source, string fieldName)
		{
			if (source == null) return;
			EventHandler bind = null;
			bind = (s, e) =>
			{
				if (edit.DataBindings.Count > 0 || ListBindingHelper.GetListItemProperties(source).Find(fieldName, true) == null) return;
				edit.DataBindings.Add("EditValue", source, fieldName, true, DataSourceUpdateMode.OnPropertyChanged);
				source.DataSourceChanged -= bind;
			};
			source.DataSourceChanged += bind;
			bind(null, EventArgs.Empty);
		}

		/// <summary>A column of rows: consecutive items share a row while their zoom factors fit in 100.</summary>
		class DefinedStack : Panel
		{
			readonly List<Cell> cells = new List<Cell>();
			readonly string caption;

			public DefinedStack(string caption)
			{
				this.caption = caption;
				Group = new StackGroup(this);
				if (!string.IsNullOrEmpty(caption)) Padding = new Padding(4, 20, 4, 4);
			}

			public LayoutControlGroup Group { get; }

			public void AddCell(Control control, int zoomFactor, BaseLayoutItem item)
			{
				cells.Add(new Cell { Control = control, Zoom = zoomFactor <= 0 ? 100 : zoomFactor, Item = item });
				if (item != Group) Group.Items.Add(item);
				Controls.Add(control);
				PerformLayout();
			}

			/// <summary>Whether the stack holds a grid (it then takes the height left).</summary>
			public bool Stretches { get { return cells.Any(c => Shown(c) && Stretch(c)); } }

			public int FixedHeight
			{
				get { return Padding.Vertical + Rows().Sum(r => r.Any(Stretch) ? 0 : r.Max(c => CellHeight(c))); }
			}

			static bool Shown(Cell c) { return c.Item.Visibility != LayoutVisibility.Never; }
			static bool Stretch(Cell c) { return c.Control is DefinedStack ? ((DefinedStack)c.Control).Stretches : c.Control is poGridControl || c.Control.Controls.OfType<poGridControl>().Any(); }
			static int CellHeight(Cell c) { return c.Control is DefinedStack ? ((DefinedStack)c.Control).FixedHeight : Math.Max(22, c.Control.Height); }

			List<List<Cell>> Rows()
			{
				List<List<Cell>> rows = new List<List<Cell>>();
				int used = 100;
				foreach (Cell c in cells.Where(Shown))
				{
					if (used + c.Zoom > 100) { rows.Add(new List<Cell>()); used = 0; }
					rows[rows.Count - 1].Add(c);
					used += c.Zoom;
				}
				return rows;
			}

			protected override void OnLayout(LayoutEventArgs e)
			{
				base.OnLayout(e);
				foreach (Cell c in cells) c.Control.Visible = Shown(c);
				List<List<Cell>> rows = Rows();
				Rectangle area = DisplayRectangle;
				int stretchRows = rows.Count(r => r.Any(Stretch));
				int fixedSum = rows.Where(r => !r.Any(Stretch)).Sum(r => r.Max(c => CellHeight(c)));
				int stretchHeight = stretchRows == 0 ? 0 : Math.Max(60, (area.Height - fixedSum) / stretchRows);
				int y = area.Top;
				foreach (List<Cell> row in rows)
				{
					int h = row.Any(Stretch) ? stretchHeight : row.Max(c => CellHeight(c));
					int x = area.Left;
					foreach (Cell c in row)
					{
						int w = c == row[row.Count - 1] && row.Sum(r => r.Zoom) >= 100 ? area.Right - x : area.Width * c.Zoom / 100;
						c.Control.Bounds = new Rectangle(x, y, Math.Max(0, w), h);
						x += w;
					}
					y += h;
				}
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				if (!string.IsNullOrEmpty(caption))
					TextRenderer.DrawText(e.Graphics, caption, Font, new Point(4, 3), ForeColor);
			}

			class Cell
			{
				public Control Control;
				public int Zoom;
				public BaseLayoutItem Item;
			}

			/// <summary>The stack's layout item: hiding it hides the stack.</summary>
			class StackGroup : LayoutControlGroup
			{
				readonly DefinedStack stack;
				public StackGroup(DefinedStack stack) { this.stack = stack; }
				protected override void OnVisibilityChanged()
				{
					base.OnVisibilityChanged();
					stack.Parent?.PerformLayout();
				}
			}
		}
		#endregion
	}
}
