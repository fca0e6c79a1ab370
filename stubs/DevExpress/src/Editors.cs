// Stands in for the DevExpress controls (DevExpress.XtraEditors): the editors, labels, buttons,
// group/panel controls and the form base, built as plain WinForms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

	public class FormIconOptions
	{
		readonly Form form;
		internal FormIconOptions(Form form) { this.form = form; }
		public Icon Icon { get { return form.Icon; } set { if (value != null) form.Icon = value; } }
	}

	public class XtraForm : Form
	{
		public XtraForm() { IconOptions = new FormIconOptions(this); }
		public FormIconOptions IconOptions { get; }
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A container with a caption line.</summary>
	public class GroupControl : Control, ISupportInitialize
	{
		bool showCaption = true;
		BorderStyles borderStyle;
		public GroupControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
		}
		public bool ShowCaption { get { return showCaption; } set { showCaption = value; Invalidate(); } }
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>
		/// The caption is plain text at (4, 2), and DisplayRectangle keeps the whole client area in
		/// this stub, so docked children can cover the caption. DevExpress draws a caption bar and
		/// lays child controls out below it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (showCaption && !string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), ForeColor);
			if (borderStyle != BorderStyles.NoBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
	}

	/// <summary>A label that sizes itself to its text.</summary>
	public class LabelControl : Label
	{
		public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public IStyleController StyleController { get; set; }
	}

	public class SimpleButtonImageOptions
	{
		readonly SimpleButton owner;
		ImageLocation location;
		internal SimpleButtonImageOptions(SimpleButton owner) { this.owner = owner; }
		public Image Image { get { return owner.Image; } set { owner.Image = value; } }
		public ImageLocation Location
		{
			get { return location; }
			set
			{
				location = value;
				owner.ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
				owner.TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
			}
		}
	}

	public class SimpleButton : Button
	{
		static readonly ToolTip toolTips = new ToolTip();
		string toolTip;
		public SimpleButton() { ImageOptions = new SimpleButtonImageOptions(this); }
		public SimpleButtonImageOptions ImageOptions { get; }
		public string ToolTip { get { return toolTip; } set { toolTip = value; toolTips.SetToolTip(this, value); } }
		/// <summary>Raises Click when the button is enabled, whether or not its form is shown.</summary>
		public new void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }
	}

	/// <summary>
	/// Base of the editors: EditValue with EditValueChanging (cancellable) and EditValueChanged,
	/// both raised for every change of the value, from the user or from code.
	/// </summary>
	public class BaseEdit : Control
	{
		readonly RepositoryItem properties;
		object editValue;
		BorderStyles borderStyle;
		/// <summary>True while the editor writes the value into its inner control.</summary>
		protected bool Syncing;

		public BaseEdit()
		{
			properties = CreateRepositoryItem();
			properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
			properties.Appearance.Changed += (s, e) => properties.Appearance.ApplyTo(this);
			Size = new Size(100, 20);
		}

		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
		public RepositoryItem Properties { get { return properties; } }
		/// <summary>
		/// In this stub the border style is only stored and never drawn, unlike DevExpress, which
		/// paints the editor border according to it.
		/// </summary>
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; } }

		public event ChangingEventHandler EditValueChanging;
		public event EventHandler EditValueChanged;

		public virtual object EditValue { get { return editValue; } set { ChangeEditValue(value); } }

		/// <summary>The display text of the value; setting it sets EditValue.</summary>
		public override string Text
		{
			get { return properties == null ? "" : properties.GetDisplayText(editValue); }
			set { if (properties != null) ChangeEditValue(value); }
		}

		/// <summary>
		/// Sets the value as an edit would: EditValueChanging (may cancel, then the shown value is
		/// restored), then EditValueChanged. Returns false when cancelled.
		/// </summary>
		protected bool ChangeEditValue(object value)
		{
			if (Equals(editValue, value)) return true;
			ChangingEventArgs e = new ChangingEventArgs(editValue, value);
			EditValueChanging?.Invoke(this, e);
			if (e.Cancel)
			{
				SyncDisplay();
				return false;
			}
			editValue = e.NewValue;
			SyncDisplay();
			OnEditValueChanged();
			return true;
		}

		protected virtual void OnEditValueChanged()
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			base.OnTextChanged(EventArgs.Empty);
		}

		void SyncDisplay()
		{
			Syncing = true;
			try { UpdateDisplay(); }
			finally { Syncing = false; }
		}

		/// <summary>Shows EditValue and the Properties in the inner control.</summary>
		protected virtual void UpdateDisplay() { }
		protected virtual void OnPropertiesChanged() { SyncDisplay(); }

		/// <summary>Validates the shown value (always valid here).</summary>
		public virtual bool DoValidate() { return true; }
	}

	public class TextEdit : BaseEdit
	{
		protected readonly TextBox TextBox = new TextBox { Dock = DockStyle.Fill };

		public TextEdit()
		{
			Controls.Add(TextBox);
			TextBox.TextChanged += (s, e) => { if (!Syncing) ChangeEditValue(TextBox.Text); };
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		protected override void UpdateDisplay()
		{
			TextBox.Text = Properties.GetDisplayText(EditValue);
			TextBox.PasswordChar = Properties.PasswordChar;
			RepositoryItemButtonEdit be = base.Properties as RepositoryItemButtonEdit;
			TextBox.ReadOnly = Properties.ReadOnly || (be != null && be.TextEditStyle != TextEditStyles.Standard);
			HorzAlignment h = Properties.Appearance.TextOptions.HAlignment;
			TextBox.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}
	}

	/// <summary>A text box with the Properties' buttons beside it; a button raises ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

		public ButtonEdit()
		{
			Controls.Add(buttonPanel);
			buttonPanel.BringToFront();
			TextBox.BringToFront();
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		/// <summary>Whether the Properties' buttons are drawn (combo, date and spin editors have their own).</summary>
		protected virtual bool ShowButtons { get { return true; } }

		public event ButtonPressedEventHandler ButtonClick
		{
			add { Properties.ButtonClick += value; }
			remove { Properties.ButtonClick -= value; }
		}

		/// <summary>Presses <paramref name="button"/>: raises ButtonClick with this editor as sender.</summary>
		public void PerformClick(EditorButton button)
		{
			if (button != null && button.Enabled) Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
		}

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			buttonPanel.Controls.Clear();
			if (!ShowButtons) return;
			foreach (EditorButton eb in Properties.Buttons)
			{
				if (!eb.Visible) continue;
				EditorButton b = eb;
				Button btn = new Button { Text = b.DisplayText, Image = b.Image, Enabled = b.Enabled, Margin = Padding.Empty, Width = b.Width > 0 ? b.Width : 22, Height = Math.Max(18, Height) };
				btn.Click += (s, e) => PerformClick(b);
				buttonPanel.Controls.Add(btn);
			}
		}
	}

	/// <summary>
	/// A drop-down list of ImageComboBoxItems, each drawn with its image of SmallImages before its
	/// text; EditValue is the chosen item's Value (kept as boxed).
	/// </summary>
	public class ImageComboBoxEdit : ButtonEdit
	{
		protected readonly ComboBox ComboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };

		public ImageComboBoxEdit()
		{
			TextBox.Visible = false;
			Controls.Add(ComboBox);
			ComboBox.BringToFront();
			ComboBox.DrawItem += DrawItem;
			ComboBox.SelectedIndexChanged += (s, e) =>
			{
				if (!Syncing && ComboBox.SelectedIndex >= 0 && ComboBox.SelectedIndex < Properties.Items.Count)
					ChangeEditValue(Properties.Items[ComboBox.SelectedIndex].Value);
			};
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
		protected override bool ShowButtons { get { return false; } }

		/// <summary>Index of the item holding EditValue; setting an index outside the items does nothing.</summary>
		public int SelectedIndex
		{
			get { ImageComboBoxItem i = Properties.Items.GetItem(EditValue); return i == null ? -1 : Properties.Items.IndexOf(i); }
			set
			{
				if (value >= 0 && value < Properties.Items.Count) ChangeEditValue(Properties.Items[value].Value);
				else if (value == -1) ChangeEditValue(null);
			}
		}

		public object SelectedItem
		{
			get { return Properties.Items.GetItem(EditValue); }
			set { ImageComboBoxItem i = value as ImageComboBoxItem; ChangeEditValue(i != null ? i.Value : null); }
		}

		void DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= Properties.Items.Count) return;
			ImageComboBoxItem item = Properties.Items[e.Index];
			ImageCollection images = Properties.SmallImages as ImageCollection;
			int x = e.Bounds.X + 2;
			if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
			{
				e.Graphics.DrawImage(images.Images[item.ImageIndex], new Rectangle(x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16));
				x += 20;
			}
			TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			ComboBox.BeginUpdate();
			ComboBox.Items.Clear();
			foreach (ImageComboBoxItem i in Properties.Items) ComboBox.Items.Add(i.Description ?? Convert.ToString(i.Value));
			ComboBox.EndUpdate();
			ComboBox.SelectedIndex = SelectedIndex;
			ComboBox.Enabled = !Properties.ReadOnly;
		}
	}

	/// <summary>A date picker; EditValue is a DateTime (or null).</summary>
	public class DateEdit : ButtonEdit
	{
		protected readonly DateTimePicker Picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };

		public DateEdit()
		{
			TextBox.Visible = false;
			Controls.Add(Picker);
			Picker.BringToFront();
			Picker.ValueChanged += (s, e) => { if (!Syncing) ChangeEditValue(Picker.Value.Date); };
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
		protected override bool ShowButtons { get { return false; } }

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			// In this stub a null or non-date EditValue leaves the picker on its last date. A
			// DevExpress DateEdit shows an empty box for null.
			if (EditValue is DateTime)
			{
				DateTime d = (DateTime)EditValue;
				if (d >= Picker.MinDate && d <= Picker.MaxDate) Picker.Value = d;
			}
			Picker.Enabled = !Properties.ReadOnly;
		}
	}

	/// <summary>A numeric editor; EditValue is a decimal, the UI keeps it within MinValue..MaxValue.</summary>
	public class SpinEdit : ButtonEdit
	{
		protected readonly NumericUpDown UpDown = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

		public SpinEdit()
		{
			TextBox.Visible = false;
			Controls.Add(UpDown);
			UpDown.BringToFront();
			UpDown.ValueChanged += (s, e) => { if (!Syncing) ChangeEditValue(UpDown.Value); };
			EditValue = 0m;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
		protected override bool ShowButtons { get { return false; } }

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
			UpDown.Minimum = limited ? Properties.MinValue : decimal.MinValue;
			UpDown.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
			decimal v;
			if (EditValue != null && decimal.TryParse(Convert.ToString(EditValue), out v))
				UpDown.Value = Math.Min(UpDown.Maximum, Math.Max(UpDown.Minimum, v));
			UpDown.ReadOnly = Properties.ReadOnly;
		}
	}

	public class CheckEdit : BaseEdit
	{
		protected readonly CheckBox CheckBox = new CheckBox { Dock = DockStyle.Fill };

		public CheckEdit()
		{
			Controls.Add(CheckBox);
			CheckBox.CheckedChanged += (s, e) => { if (!Syncing) ChangeEditValue(CheckBox.Checked); };
			EditValue = false;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
		public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }
		public override string Text { get { return base.Properties == null ? "" : Properties.Caption; } set { if (base.Properties != null) Properties.Caption = value; } }

		protected override void UpdateDisplay()
		{
			CheckBox.Checked = Checked;
			CheckBox.Text = Properties.Caption;
			CheckBox.Enabled = !Properties.ReadOnly;
		}
	}

	public class PictureEdit : BaseEdit
	{
		protected readonly PictureBox PictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };
		public PictureEdit() { Controls.Add(PictureBox); }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
		/// <summary>
		/// In this stub only an Image value is shown, so a byte array shows no picture. DevExpress
		/// PictureEdit also loads images from byte-array edit values.
		/// </summary>
		protected override void UpdateDisplay() { PictureBox.Image = EditValue as Image; }
	}

	/// <summary>
	/// In this stub items are drawn as a plain ListBox draws them: ImageList and ItemAutoHeight are
	/// stored but never used. DevExpress draws each item with its image.
	/// </summary>
	public class ImageListBoxControl : ListBox, ISupportInitialize
	{
		public ImageListBoxControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
		/// <summary>An ImageCollection or ImageList.</summary>
		public object ImageList { get; set; }
		public bool ItemAutoHeight { get; set; }
		public DefaultBoolean ShowToolTipForTrimmedText { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public IStyleController StyleController { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class ProgressBarControl : ProgressBar
	{
		public ProgressBarControl() { Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this); }
		public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
		public IStyleController StyleController { get; set; }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	/// <summary>
	/// This stub has only four error types. DevExpress also has Default and user-defined types, for
	/// which DelegateCache sets no icon.
	/// </summary>
	public enum ErrorType { None, Information, Warning, Critical }

	/// <summary>The icon for an error type; a handler may give its own ErrorIcon.</summary>
	public class GetErrorIconEventArgs : EventArgs
	{
		public GetErrorIconEventArgs(ErrorType errorType) { ErrorType = errorType; }
		public ErrorType ErrorType { get; }
		public Image ErrorIcon { get; set; }
	}
	public delegate void GetErrorIconEventHandler(object sender, GetErrorIconEventArgs e);

	/// <summary>Only the static hook the form subscribes to; the stand-in never raises it.</summary>
	public class DXErrorProvider : Component
	{
		public static event GetErrorIconEventHandler GetErrorIcon;
	}
}
