// Stands in for the DevExpress controls (DevExpress.XtraWizard): a wizard with ordered pages,
// Back/Next/Finish/Cancel buttons and the page events the forms handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
	public enum WizardStyle { Wizard97, WizardAero }
	public enum Direction { Forward, Backward }

	public class WizardPageValidatingEventArgs : EventArgs
	{
		public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; Valid = true; }
		public Direction Direction { get; }
		public bool Valid { get; set; }
		public string ErrorText { get; set; }
		public MessageBoxIcon ErrorIconType { get; set; } = MessageBoxIcon.Error;
	}
	public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

	public class WizardPageChangingEventArgs : CancelEventArgs
	{
		public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
		public BaseWizardPage PrevPage { get; }
		/// <summary>The page to go to; a handler may replace it.</summary>
		public BaseWizardPage Page { get; set; }
		public Direction Direction { get; }
	}
	public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

	public class WizardPageChangedEventArgs : EventArgs
	{
		public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
		public BaseWizardPage PrevPage { get; }
		public BaseWizardPage Page { get; }
		public Direction Direction { get; }
	}
	public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

	public class CustomizeCommandButtonsEventArgs : EventArgs
	{
		internal CustomizeCommandButtonsEventArgs(BaseWizardPage page, WizardControl w)
		{
			Page = page; PrevButton = w.PrevButton; NextButton = w.NextButton; FinishButton = w.FinishButton; CancelButton = w.CancelButton;
		}
		public BaseWizardPage Page { get; }
		public WizardButton PrevButton { get; }
		public WizardButton NextButton { get; }
		public WizardButton FinishButton { get; }
		public WizardButton CancelButton { get; }
	}
	public delegate void CustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

	/// <summary>A page; AllowNext/AllowBack/AllowCancel enable the wizard's buttons while it is shown.</summary>
	public class BaseWizardPage : Panel
	{
		bool allowNext = true, allowBack = true, allowCancel = true;
		internal WizardControl Wizard;
		public bool AllowNext { get { return allowNext; } set { allowNext = value; Wizard?.UpdateButtons(); } }
		public bool AllowBack { get { return allowBack; } set { allowBack = value; Wizard?.UpdateButtons(); } }
		public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; Wizard?.UpdateButtons(); } }
		/// <summary>Raised by Next/Finish before the page is left; Valid=false keeps the wizard on it.</summary>
		public event WizardPageValidatingEventHandler PageValidating;
		/// <summary>Raised for the page left by Next (after the new page is selected) and by Finish.</summary>
		public event EventHandler PageCommit;
		internal void RaisePageValidating(WizardPageValidatingEventArgs e) { PageValidating?.Invoke(this, e); }
		internal void RaisePageCommit() { PageCommit?.Invoke(this, EventArgs.Empty); }
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Wizard?.Invalidate(); }
	}

	public class WizardPage : BaseWizardPage { }
	public class WelcomeWizardPage : BaseWizardPage { }
	public class CompletionWizardPage : BaseWizardPage { }

	public class WizardPageCollection : IEnumerable<BaseWizardPage>
	{
		readonly WizardControl owner;
		readonly List<BaseWizardPage> list = new List<BaseWizardPage>();
		internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
		public BaseWizardPage this[int index] { get { return list[index]; } }
		public int Count { get { return list.Count; } }
		public int IndexOf(BaseWizardPage page) { return list.IndexOf(page); }
		public void Add(BaseWizardPage page) { AddRange(new[] { page }); }
		public void AddRange(BaseWizardPage[] pages)
		{
			foreach (BaseWizardPage p in pages)
			{
				if (list.Contains(p)) continue;
				list.Add(p);
				owner.OnPageAdded(p);
			}
		}
		public IEnumerator<BaseWizardPage> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>
	/// A button of the wizard's command row. Extra ones are created with the wizard as argument.
	/// PerformClick raises Click whenever the button is enabled, shown or not.
	/// </summary>
	public class WizardButton : Button
	{
		internal bool Placed;
		public WizardButton(WizardControl owner)
		{
			Size = new Size(75, 23);
			if (owner != null)
			{
				Location = new Point(10 + 85 * owner.ExtraButtonCount, 10);
				owner.AddButton(this);
			}
		}
		public void SetText(string text) { Text = text; }
		public new void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }
	}

	/// <summary>
	/// The wizard. Next: PageValidating, SelectedPageChanging (may redirect or cancel), the new page
	/// is selected (SelectedPageChanged, CustomizeCommandButtons), then PageCommit of the page
	/// left. Back: SelectedPageChanging (Backward). Setting SelectedPage from code raises
	/// SelectedPageChanging too. Finish (last page): PageValidating, FinishClick, PageCommit.
	/// Cancel: CancelClick. PerformNext/PerformBack/PerformFinish/PerformCancel do what a click
	/// on the button does (nothing while the page disallows it) and report whether they acted.
	/// </summary>
	public class WizardControl : Control, ISupportInitialize
	{
		const int HeaderHeight = 40, CommandHeight = 45;
		readonly Panel commandPanel = new Panel { Dock = DockStyle.Bottom, Height = CommandHeight };
		BaseWizardPage selectedPage;
		internal int ExtraButtonCount;
		int busy;

		/// <summary>Shows a page's validation error (default: a message box). Tests may replace it.</summary>
		public static Action<WizardControl, string, MessageBoxIcon> ShowValidationError =
			(w, text, icon) => MessageBox.Show(w.FindForm(), text, w.FindForm()?.Text ?? "", MessageBoxButtons.OK, icon);

		public WizardControl()
		{
			Pages = new WizardPageCollection(this);
			SetStyle(ControlStyles.ResizeRedraw, true);
			Controls.Add(commandPanel);
			PrevButton = NewButton("< Back", (s, e) => PerformBack());
			NextButton = NewButton("Next >", (s, e) => PerformNext());
			FinishButton = NewButton("Finish", (s, e) => PerformFinish());
			CancelButton = NewButton("Cancel", (s, e) => PerformCancel());
			Size = new Size(600, 400);
			UpdateButtons();
		}

		WizardButton NewButton(string text, EventHandler click)
		{
			WizardButton b = new WizardButton(null) { Text = text, Placed = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
			b.Click += click;
			commandPanel.Controls.Add(b);
			return b;
		}

		public WizardPageCollection Pages { get; }
		/// <summary>
		/// WizardStyle is stored but never read here, so both styles lay out and paint the same
		/// way. In DevExpress it switches the wizard between the Wizard 97 look and the Aero look.
		/// </summary>
		public WizardStyle WizardStyle { get; set; }
		public WizardButton PrevButton { get; }
		public WizardButton NextButton { get; }
		public WizardButton FinishButton { get; }
		public WizardButton CancelButton { get; }
		/// <summary>Text of the last failed validation (empty after a valid one).</summary>
		public string LastValidationError { get; private set; }

		public event WizardPageChangingEventHandler SelectedPageChanging;
		public event WizardPageChangedEventHandler SelectedPageChanged;
		public event CancelEventHandler CancelClick;
		public event CancelEventHandler FinishClick;
		public event CustomizeCommandButtonsEventHandler CustomizeCommandButtons;

		internal void AddButton(WizardButton b)
		{
			ExtraButtonCount++;
			commandPanel.Controls.Add(b);
			b.BringToFront();
		}

		internal void OnPageAdded(BaseWizardPage page)
		{
			page.Wizard = this;
			if (!Controls.Contains(page)) Controls.Add(page);
			page.Visible = false;
			if (selectedPage == null) SelectPage(page, Direction.Forward);
			LayoutPages();
			UpdateButtons();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			BaseWizardPage p = e.Control as BaseWizardPage;
			if (p != null)
			{
				p.Wizard = this;
				p.Visible = p == selectedPage;
			}
		}

		/// <summary>The page shown. Setting it raises SelectedPageChanging (which may redirect or cancel).</summary>
		public BaseWizardPage SelectedPage
		{
			get { return selectedPage; }
			set
			{
				if (value == null || value == selectedPage) return;
				if (selectedPage == null) { SelectPage(value, Direction.Forward); return; }
				Direction d = Pages.IndexOf(value) >= Pages.IndexOf(selectedPage) ? Direction.Forward : Direction.Backward;
				ChangePage(value, d);
			}
		}

		bool ChangePage(BaseWizardPage target, Direction direction)
		{
			WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(selectedPage, target, direction);
			SelectedPageChanging?.Invoke(this, e);
			if (e.Cancel || e.Page == null) return false;
			SelectPage(e.Page, direction);
			return true;
		}

		void SelectPage(BaseWizardPage page, Direction direction)
		{
			BaseWizardPage prev = selectedPage;
			selectedPage = page;
			foreach (Control c in Controls)
			{
				if (c is BaseWizardPage) c.Visible = c == page;
			}
			LayoutPages();
			Invalidate();
			if (prev != null) SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
			UpdateButtons();
			CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(page, this));
		}

		bool IsLastPage(BaseWizardPage page) { return page is CompletionWizardPage || Pages.IndexOf(page) == Pages.Count - 1; }

		/// <summary>Enables and shows the command buttons for the selected page.</summary>
		internal void UpdateButtons()
		{
			BaseWizardPage p = selectedPage;
			if (CancelButton == null) return;
			int index = p == null ? -1 : Pages.IndexOf(p);
			bool last = p != null && IsLastPage(p);
			PrevButton.Enabled = p != null && p.AllowBack && index > 0;
			NextButton.Visible = !last;
			NextButton.Enabled = p != null && p.AllowNext && !last;
			FinishButton.Visible = last;
			FinishButton.Enabled = p != null && p.AllowNext && last;
			CancelButton.Enabled = p == null || p.AllowCancel;
		}

		public bool PerformNext()
		{
			BaseWizardPage page = selectedPage;
			if (page == null || !page.AllowNext || busy > 0) return false;
			if (IsLastPage(page)) return PerformFinish();
			int index = Pages.IndexOf(page);
			if (index < 0 || index + 1 >= Pages.Count) return false;
			busy++;
			try
			{
				if (!Validate(page, Direction.Forward)) return false;
				if (!ChangePage(Pages[index + 1], Direction.Forward)) return false;
				page.RaisePageCommit();
				return true;
			}
			finally { busy--; }
		}

		public bool PerformBack()
		{
			BaseWizardPage page = selectedPage;
			if (page == null || !page.AllowBack || busy > 0) return false;
			int index = Pages.IndexOf(page);
			if (index <= 0) return false;
			busy++;
			try { return ChangePage(Pages[index - 1], Direction.Backward); }
			finally { busy--; }
		}

		public bool PerformFinish()
		{
			BaseWizardPage page = selectedPage;
			if (page == null || !page.AllowNext || !IsLastPage(page) || busy > 0) return false;
			busy++;
			try
			{
				if (!Validate(page, Direction.Forward)) return false;
				CancelEventArgs e = new CancelEventArgs();
				FinishClick?.Invoke(this, e);
				if (e.Cancel) return false;
				page.RaisePageCommit();
				return true;
			}
			finally { busy--; }
		}

		public bool PerformCancel()
		{
			if (selectedPage != null && !selectedPage.AllowCancel) return false;
			CancelEventArgs e = new CancelEventArgs();
			CancelClick?.Invoke(this, e);
			return !e.Cancel;
		}

		bool Validate(BaseWizardPage page, Direction direction)
		{
			WizardPageValidatingEventArgs v = new WizardPageValidatingEventArgs(direction);
			page.RaisePageValidating(v);
			LastValidationError = v.Valid ? "" : v.ErrorText;
			if (!v.Valid && !string.IsNullOrEmpty(v.ErrorText)) ShowValidationError?.Invoke(this, v.ErrorText, v.ErrorIconType);
			return v.Valid;
		}

		void LayoutPages()
		{
			Rectangle r = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight - CommandHeight));
			foreach (Control c in Controls)
			{
				if (c is BaseWizardPage) c.Bounds = r;
			}
			if (CancelButton == null) return;
			int x = commandPanel.ClientSize.Width - 10 - CancelButton.Width;
			CancelButton.Location = new Point(x, 10);
			x -= 8 + NextButton.Width;
			NextButton.Location = FinishButton.Location = new Point(x, 10);
			x -= 8 + PrevButton.Width;
			PrevButton.Location = new Point(x, 10);
		}

		protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); LayoutPages(); }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			UpdateButtons();
			if (selectedPage != null) CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(selectedPage, this));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string title = selectedPage?.Text;
			if (string.IsNullOrEmpty(title)) title = Text;
			using (Font f = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold))
				TextRenderer.DrawText(e.Graphics, title ?? "", f, new Point(12, 10), ForeColor);
		}

		public void BeginInit() { }
		public void EndInit() { LayoutPages(); UpdateButtons(); }
	}
}
