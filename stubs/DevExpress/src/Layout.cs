// Stands in for the DevExpress controls (DevExpress.XtraLayout, XtraBars.Navigation,
// XtraSplashScreen, XtraWaitForm): layout by item rectangles, the accordion step list and the
// wait form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
	public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
	public class BaseLayoutItem : Component, ISupportInitialize
	{
		LayoutVisibility visibility;
		internal LayoutControlGroup Parent;
		public string Name { get; set; }
		public string Text { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Size TextSize { get; set; }
		public bool TextVisible { get; set; } = true;
		/// <summary>Never hides the item (its control); Always shows it.</summary>
		public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; OnVisibilityChanged(); } }
		protected internal virtual void OnVisibilityChanged() { }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>
	/// Text, TextSize and TextVisible are stored, but no caption label is drawn, so the control
	/// gets the whole item rectangle; DevExpress shows the item's text beside its control.
	/// </summary>
	public class LayoutControlItem : BaseLayoutItem
	{
		Control control;
		public Control Control { get { return control; } set { control = value; OnVisibilityChanged(); } }
		protected internal override void OnVisibilityChanged()
		{
			if (control == null) return;
			bool shown = Visibility != LayoutVisibility.Never;
			for (LayoutControlGroup g = Parent; g != null && shown; g = g.Parent) shown = g.Visibility != LayoutVisibility.Never;
			control.Visible = shown;
		}
	}

	public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
	{
		readonly LayoutControlGroup owner;
		readonly List<BaseLayoutItem> list = new List<BaseLayoutItem>();
		internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
		public BaseLayoutItem this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public void Add(BaseLayoutItem item) { item.Parent = owner; list.Add(item); }
		public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
		public IEnumerator<BaseLayoutItem> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
		public LayoutGroupItemCollection Items { get; }
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public bool GroupBordersVisible { get; set; } = true;
		/// <summary>Hiding a group hides the controls of all its items.</summary>
		protected internal override void OnVisibilityChanged() { foreach (BaseLayoutItem i in Items) i.OnVisibilityChanged(); }
	}

	public class OptionsView
	{
		public bool AllowItemSkinning { get; set; } = true;
	}

	/// <summary>
	/// Places each item's control at the item's rectangle, scaled to the control's size. Items tile
	/// as in DevExpress: an item that a widened item to its left would overlap starts at that item's
	/// right edge.
	/// </summary>
	public class LayoutControl : Control, ISupportInitialize, IStyleController
	{
		LayoutControlGroup root;
		public LayoutControlGroup Root { get { return root; } set { root = value; PerformLayout(); } }
		public OptionsView OptionsView { get; } = new OptionsView();
		public void BeginInit() { }
		public void EndInit() { PerformLayout(); }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (root == null) return;
			List<LayoutControlItem> items = Flatten(root).OrderBy(i => i.Location.X).ToList();
			if (items.Count == 0) return;
			var bounds = new Dictionary<LayoutControlItem, Rectangle>();
			foreach (LayoutControlItem i in items)
			{
				Rectangle r = new Rectangle(i.Location, i.Size);
				foreach (Rectangle left in bounds.Values)
					if (left.X < r.X && left.Right > r.X && left.Top < r.Bottom && r.Top < left.Bottom) r.X = left.Right;
				bounds[i] = r;
			}
			int w = Math.Max(1, bounds.Values.Max(r => r.Right));
			int h = Math.Max(1, bounds.Values.Max(r => r.Bottom));
			double sx = (double)ClientSize.Width / w, sy = (double)ClientSize.Height / h;
			foreach (LayoutControlItem i in items)
			{
				if (i.Control == null) continue;
				Rectangle r = bounds[i];
				i.Control.Bounds = new Rectangle((int)(r.X * sx), (int)(r.Y * sy), (int)(r.Width * sx), (int)(r.Height * sy));
			}
		}

		static IEnumerable<LayoutControlItem> Flatten(LayoutControlGroup g)
		{
			foreach (BaseLayoutItem i in g.Items)
			{
				if (i is LayoutControlItem) yield return (LayoutControlItem)i;
				else if (i is LayoutControlGroup) foreach (LayoutControlItem c in Flatten((LayoutControlGroup)i)) yield return c;
			}
		}
	}
}

namespace DevExpress.XtraBars.Navigation
{
	public enum ElementStyle { Group, Item }
	public enum ScrollBarMode { Default, Auto, Fluent, Hidden, Touch }

	public class AccordionElementImageOptions
	{
		readonly AccordionControlElement owner;
		internal AccordionElementImageOptions(AccordionControlElement owner) { this.owner = owner; }
		public Image Image { get { return owner.Image; } set { owner.Image = value; } }
	}

	/// <summary>A step of the list: text, image, enabled (drawn grey when not), visible.</summary>
	public class AccordionControlElement : Component
	{
		string text;
		Image image;
		bool enabled = true, visible = true;
		internal AccordionControl Owner;
		public AccordionControlElement() { ImageOptions = new AccordionElementImageOptions(this); }
		public string Name { get; set; }
		public string Text { get { return text; } set { text = value; Changed(); } }
		public Image Image { get { return image; } set { image = value; Changed(); } }
		public AccordionElementImageOptions ImageOptions { get; }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		/// <summary>
		/// Style is stored, but OnPaint draws groups and items alike as flat rows, and elements
		/// here have no child elements; in DevExpress a group element holds nested elements that
		/// expand and collapse.
		/// </summary>
		public ElementStyle Style { get; set; }
		public object Tag { get; set; }
		void Changed() { Owner?.Invalidate(); }
		public override string ToString() { return text; }
	}

	public class AccordionControlElementCollection : IEnumerable<AccordionControlElement>
	{
		readonly AccordionControl owner;
		readonly List<AccordionControlElement> list = new List<AccordionControlElement>();
		internal AccordionControlElementCollection(AccordionControl owner) { this.owner = owner; }
		public AccordionControlElement this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public void Add(AccordionControlElement e) { e.Owner = owner; list.Add(e); owner.Invalidate(); }
		public void AddRange(AccordionControlElement[] elements) { foreach (AccordionControlElement e in elements) Add(e); }
		public int IndexOf(AccordionControlElement e) { return list.IndexOf(e); }
		public IEnumerator<AccordionControlElement> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public class AccordionItemAppearances
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
		public AppearanceObject Hovered { get; } = new AppearanceObject();
		public AppearanceObject Pressed { get; } = new AppearanceObject();
	}

	public class AccordionControlAppearances
	{
		public AccordionItemAppearances Item { get; } = new AccordionItemAppearances();
	}

	/// <summary>A vertical, read-only list of the steps; SelectedElement is highlighted.</summary>
	public class AccordionControl : Control, ISupportInitialize
	{
		const int RowHeight = 28;
		AccordionControlElement selected;
		public AccordionControl()
		{
			Elements = new AccordionControlElementCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}
		public AccordionControlElementCollection Elements { get; }
		public AccordionControlElement SelectedElement { get { return selected; } set { selected = value; Invalidate(); } }
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
		public int DistanceBetweenRootGroups { get; set; }
		public ScrollBarMode ScrollBarMode { get; set; }
		public IStyleController StyleController { get; set; }
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = 4;
			foreach (AccordionControlElement el in Elements)
			{
				if (!el.Visible) continue;
				Rectangle r = new Rectangle(0, y, Width, RowHeight);
				if (el == selected)
					using (Brush b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, r);
				if (el.Image != null) e.Graphics.DrawImage(el.Image, 8, y + (RowHeight - 16) / 2, 16, 16);
				TextRenderer.DrawText(e.Graphics, el.Text ?? "", Font, new Rectangle(30, y, Width - 34, RowHeight), el.Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
				y += RowHeight;
			}
		}
	}
}

namespace DevExpress.XtraWaitForm
{
	/// <summary>A small caption/description window; subclasses may restyle it.</summary>
	public class WaitForm : Form
	{
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
		readonly Label description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

		public WaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(260, 64);
			Padding = new Padding(8);
			Controls.Add(description);
			Controls.Add(caption);
		}

		public string Caption { get { return caption.Text; } }
		public string Description { get { return description.Text; } }
		public virtual void SetCaption(string text) { caption.Text = text; }
		public virtual void SetDescription(string text) { description.Text = text; }
	}
}

namespace DevExpress.XtraSplashScreen
{
	/// <summary>
	/// Shows the wait form (modeless, top-most) on the calling thread. Closing when nothing is
	/// shown, and setting texts while closed, are harmless.
	/// </summary>
	public class SplashScreenManager : Component
	{
		readonly Form parent;
		readonly Type waitFormType;
		DevExpress.XtraWaitForm.WaitForm form;
		string caption, description;

		/// <summary>
		/// useFadeIn and useFadeOut are ignored, and ClosingDelay is never read, so the form
		/// appears and closes at once on the calling thread; DevExpress fades the form and runs it
		/// on a separate thread.
		/// </summary>
		public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
		{
			parent = parentForm;
			this.waitFormType = waitFormType;
		}

		public int ClosingDelay { get; set; }
		public bool IsSplashFormVisible { get { return form != null && !form.IsDisposed; } }
		/// <summary>The wait form while it is shown, else null.</summary>
		public DevExpress.XtraWaitForm.WaitForm ActiveWaitForm { get { return IsSplashFormVisible ? form : null; } }

		public void ShowWaitForm()
		{
			if (IsSplashFormVisible) return;
			form = (DevExpress.XtraWaitForm.WaitForm)Activator.CreateInstance(waitFormType ?? typeof(DevExpress.XtraWaitForm.WaitForm));
			if (caption != null) form.SetCaption(caption);
			if (description != null) form.SetDescription(description);
			form.Show();
			form.Refresh();
		}

		public void SetWaitFormCaption(string text) { caption = text; if (IsSplashFormVisible) { form.SetCaption(text); form.Refresh(); } }
		public void SetWaitFormDescription(string text) { description = text; if (IsSplashFormVisible) { form.SetDescription(text); form.Refresh(); } }

		public void CloseWaitForm()
		{
			if (form == null) return;
			DevExpress.XtraWaitForm.WaitForm f = form;
			form = null;
			caption = description = null;
			if (!f.IsDisposed) f.Close();
			f.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) CloseWaitForm();
			base.Dispose(disposing);
		}
	}
}
