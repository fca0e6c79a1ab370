// Stands in for the DevExpress controls (DevExpress.Utils, DevExpress.Data and the namespaces the
// forms import without using a type): appearances, image collection, small value types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Filtering.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum ToolTipAnchor { Default, Object, Cursor }

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class SuperToolTip { }

	/// <summary>Resx payload of an ImageCollection; the stand-in keeps its own images.</summary>
	[Serializable]
	public class ImageCollectionStreamer { }

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		readonly AppearanceObject owner;
		HorzAlignment hAlignment;
		WordWrap wordWrap;
		internal TextOptions(AppearanceObject owner) { this.owner = owner; }
		public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
		public VertAlignment VAlignment { get; set; }
	}

	/// <summary>Font and colours of a control part; controls apply them when they change.</summary>
	public class AppearanceObject
	{
		Font font;
		Color foreColor = Color.Empty, backColor = Color.Empty;
		public AppearanceObject() { TextOptions = new TextOptions(this); }
		public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; }
		public event EventHandler Changed;
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

		internal void ApplyTo(Control c)
		{
			if (font != null) c.Font = font;
			if (!foreColor.IsEmpty) c.ForeColor = foreColor;
			if (!backColor.IsEmpty) c.BackColor = backColor;
		}
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>The images of an ImageCollection: a list of images with keys.</summary>
	public class Images : IEnumerable<Image>
	{
		readonly List<Image> list = new List<Image>();
		readonly List<string> keys = new List<string>();
		public Image this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public void Add(Image image) { list.Add(image); keys.Add(null); }
		public void SetKeyName(int index, string name) { if (index >= 0 && index < keys.Count) keys[index] = name; }
		public IEnumerator<Image> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>
	/// Image list of the forms. The real images came from the designer's ImageStream; here it
	/// starts with the three the forms index: 0 information, 1 warning, 2 error (16x16).
	/// </summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { Fill(); }
		public ImageCollection(IContainer container) : this() { container?.Add(this); }
		public Images Images { get; } = new Images();
		/// <summary>Accepted and ignored (null when the resx holds no stream).</summary>
		public ImageCollectionStreamer ImageStream { get; set; }
		public void BeginInit() { }
		public void EndInit() { }

		void Fill()
		{
			foreach (Icon icon in new[] { SystemIcons.Information, SystemIcons.Warning, SystemIcons.Error })
			{
				Bitmap bmp = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(bmp))
				using (Bitmap src = icon.ToBitmap())
				{
					g.DrawImage(src, new Rectangle(0, 0, 16, 16));
				}
				Images.Add(bmp);
			}
		}
	}

	/// <summary>Controls that can serve as StyleController (LayoutControl).</summary>
	public interface IStyleController { }
}

namespace DevExpress.Utils.Behaviors
{
	/// <summary>Holds no behaviours: the forms attach none.</summary>
	public class BehaviorManager : Component, ISupportInitialize
	{
		public BehaviorManager() { }
		public BehaviorManager(IContainer container) { container?.Add(this); }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
