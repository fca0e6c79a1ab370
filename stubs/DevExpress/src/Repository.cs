// Stands in for the DevExpress controls: editor buttons, combo items, masks and the repository
// items (DevExpress.XtraEditors.Controls / .Repository / .Mask) that grids and editors share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, OK, Close, Right, Left, Up, Down, Delete, Undo, Redo, Plus, Minus, Search, Clear, SpinUp, SpinDown, SpinRight, SpinLeft, Separator }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

	public class EditorButtonImageOptions
	{
		Image image;
		internal EditorButton Owner;
		public Image Image { get { return image; } set { image = value; Owner?.OnChanged(); } }
	}

	/// <summary>One button of a button editor (in a form or in a grid cell).</summary>
	public class EditorButton
	{
		ButtonPredefines kind;
		bool visible = true, enabled = true;
		EditorButtonImageOptions imageOptions;
		internal EditorButtonCollection Collection;

		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { this.kind = kind; ImageOptions = new EditorButtonImageOptions(); }
		/// <summary>
		/// The four appearance objects, superTip and toolTipAnchor are accepted and dropped here,
		/// whereas DevExpress keeps them on the button.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
			AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
		{
			this.kind = kind;
			Caption = caption;
			Width = width;
			this.enabled = enabled;
			this.visible = visible;
			IsLeft = isLeft;
			ImageOptions = imageOptions ?? new EditorButtonImageOptions();
			Shortcut = shortcut;
			ToolTip = toolTip;
			Tag = tag;
		}

		public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
		public string Caption { get; set; }
		public int Width { get; set; } = -1;
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
		public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
		public bool IsLeft { get; set; }
		public KeyShortcut Shortcut { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		public EditorButtonImageOptions ImageOptions
		{
			get { return imageOptions; }
			set { imageOptions = value ?? new EditorButtonImageOptions(); imageOptions.Owner = this; OnChanged(); }
		}
		public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
		public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

		/// <summary>Text drawn on the button: its caption, else a sign for its kind.</summary>
		internal string DisplayText
		{
			get
			{
				if (!string.IsNullOrEmpty(Caption)) return Caption;
				if (Image != null) return "";
				switch (kind)
				{
					case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "v";
					case ButtonPredefines.Ellipsis: return "...";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "x";
					case ButtonPredefines.OK: return "OK";
					default: return "";
				}
			}
		}

		internal void OnChanged() { Collection?.OnChanged(); }
	}

	public class EditorButtonCollection : IEnumerable<EditorButton>
	{
		readonly List<EditorButton> list = new List<EditorButton>();
		public event EventHandler Changed;
		public EditorButton this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public int Add(EditorButton button) { button.Collection = this; list.Add(button); OnChanged(); return list.Count - 1; }
		public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) { b.Collection = this; list.Add(b); } OnChanged(); }
		public int IndexOf(EditorButton button) { return list.IndexOf(button); }
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public IEnumerator<EditorButton> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class ComboBoxItem
	{
		public ComboBoxItem() { }
		public ComboBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public override string ToString() { return Convert.ToString(Value); }
	}

	public class ImageComboBoxItem : ComboBoxItem
	{
		public ImageComboBoxItem() { }
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
		public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
		public string Description { get; set; }
		public int ImageIndex { get; set; } = -1;
		public override string ToString() { return Description ?? Convert.ToString(Value); }
	}

	public class ImageComboBoxItemCollection : IEnumerable<ImageComboBoxItem>
	{
		readonly List<ImageComboBoxItem> list = new List<ImageComboBoxItem>();
		public event EventHandler Changed;
		public ImageComboBoxItem this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public int Add(ImageComboBoxItem item) { list.Add(item); Changed?.Invoke(this, EventArgs.Empty); return list.Count - 1; }
		public void Clear() { list.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
		public int IndexOf(ImageComboBoxItem item) { return list.IndexOf(item); }
		/// <summary>The item whose Value equals <paramref name="value"/>, or null.</summary>
		public ImageComboBoxItem GetItem(object value) { return list.Find(i => Equals(i.Value, value)); }
		public IEnumerator<ImageComboBoxItem> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

	/// <summary>Kept, not enforced: editors take free text.</summary>
	public class MaskProperties
	{
		public string EditMask { get; set; }
		public bool IgnoreMaskBlank { get; set; } = true;
		public MaskType MaskType { get; set; }
		public bool ShowPlaceHolders { get; set; } = true;
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// Settings of an editor. The same object serves as <c>Properties</c> of a standalone editor
	/// and as a grid column's ColumnEdit (the grid creates in-place editors with CreateEditor).
	/// </summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }
		public string Name { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
		public string NullText { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>Raised by a grid when a cell using this item is clicked; sender is the in-place editor.</summary>
		public event EventHandler Click;
		internal event EventHandler PropertiesChanged;

		public virtual void BeginInit() { }
		public virtual void EndInit() { }

		/// <summary>Creates the editor this item configures (grid in-place editors, click senders).</summary>
		public virtual BaseEdit CreateEditor() { return new TextEdit(); }

		/// <summary>The text shown for <paramref name="value"/>.</summary>
		public virtual string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return NullText ?? "";
			return Convert.ToString(value);
		}

		protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
		internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		char passwordChar;
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
		public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
		public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
		public override BaseEdit CreateEditor() { return new TextEdit(); }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
		/// <summary>Raised when a button is pressed; sender is the editor (a grid's in-place editor for grid cells).</summary>
		public event ButtonPressedEventHandler ButtonClick;
		public override BaseEdit CreateEditor() { return new ButtonEdit(); }
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
	}

	public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }
		public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
		/// <summary>An ImageCollection (or ImageList) indexed by the items' ImageIndex.</summary>
		public object SmallImages { get; set; }
		public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(); }
		public override string GetDisplayText(object value)
		{
			ImageComboBoxItem item = Items.GetItem(value);
			return item != null ? item.Description : base.GetDisplayText(value);
		}
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
		public override BaseEdit CreateEditor() { return new DateEdit(); }
		public override string GetDisplayText(object value)
		{
			return value is DateTime ? ((DateTime)value).ToShortDateString() : base.GetDisplayText(value);
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal minValue, maxValue;
		public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
		public override BaseEdit CreateEditor() { return new SpinEdit(); }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption;
		public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
		public override BaseEdit CreateEditor() { return new CheckEdit(); }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public override BaseEdit CreateEditor() { return new PictureEdit(); }
		public override string GetDisplayText(object value) { return value is Image ? "" : base.GetDisplayText(value); }
	}

	/// <summary>Look-up editor over a list (DataTable, DataView or IList): value and display members.</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		object dataSource;
		public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
		public string ValueMember { get; set; }
		public string DisplayMember { get; set; }

		/// <summary>Rows of the data source as (value, text) pairs.</summary>
		public virtual IEnumerable<KeyValuePair<object, string>> GetEntries()
		{
			if (dataSource == null) yield break;
			IList list = ListBindingHelper.GetList(dataSource) as IList;
			if (list == null) yield break;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
			PropertyDescriptor vp = string.IsNullOrEmpty(ValueMember) ? null : props.Find(ValueMember, true);
			PropertyDescriptor dp = string.IsNullOrEmpty(DisplayMember) ? null : props.Find(DisplayMember, true);
			foreach (object row in list)
			{
				object v = vp != null ? vp.GetValue(row) : row;
				object d = dp != null ? dp.GetValue(row) : v;
				yield return new KeyValuePair<object, string>(v, Convert.ToString(d));
			}
		}

		public override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return NullText ?? "";
			foreach (KeyValuePair<object, string> e in GetEntries())
			{
				if (Equals(e.Key, value) || Convert.ToString(e.Key) == Convert.ToString(value)) return e.Value;
			}
			return base.GetDisplayText(value);
		}
	}

	public class RepositoryItemProgressBar : RepositoryItem { }

	/// <summary>Repository items of a grid, found by index or by Name.</summary>
	public class RepositoryItemCollection : IEnumerable<RepositoryItem>
	{
		readonly List<RepositoryItem> list = new List<RepositoryItem>();
		public RepositoryItem this[int index] { get { return list[index]; } }
		public RepositoryItem this[string name] { get { return list.Find(i => i.Name == name); } }
		public int Count { get { return list.Count; } }
		public int Add(RepositoryItem item) { if (!list.Contains(item)) list.Add(item); return list.IndexOf(item); }
		public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
		public IEnumerator<RepositoryItem> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}
