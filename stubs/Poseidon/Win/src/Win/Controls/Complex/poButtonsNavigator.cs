// Stands in for the host's UI framework (Poseidon.Win.Controls.Complex): the record navigator of a
// defined form's grid (first/previous/next/last, add, delete over its binding source), with the
// form's own custom buttons and extra controls after them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Poseidon.Libs.UI.Schema;

namespace Poseidon.Win.Controls.Complex
{
	public enum NavigatorButtonType { First, Prev, Next, Last, Append, Remove }

	public class poButtonsNavigator : FlowLayoutPanel
	{
		readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();
		readonly Dictionary<int, Button> customButtons = new Dictionary<int, Button>();
		readonly Dictionary<int, bool> customEnabled = new Dictionary<int, bool>();
		readonly FlowLayoutPanel customPanel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
		BindingSource bindingSource;

		public poButtonsNavigator()
		{
			AutoSize = true;
			WrapContents = false;
			Height = 30;
			AddButton("First", "|<", NavigatorButtonType.First, bs => bs.MoveFirst());
			AddButton("Prev", "<", NavigatorButtonType.Prev, bs => bs.MovePrevious());
			AddButton("Next", ">", NavigatorButtonType.Next, bs => bs.MoveNext());
			AddButton("Last", ">|", NavigatorButtonType.Last, bs => bs.MoveLast());
			AddButton("Add", "+", NavigatorButtonType.Append, bs => bs.Position = bs.IndexOf(bs.AddNew()));
			AddButton("Delete", "-", NavigatorButtonType.Remove, bs => { if (bs.Count > 0) bs.RemoveCurrent(); });
			Controls.Add(customPanel);
		}

		/// <summary>Raised after a navigator button did its work.</summary>
		public event Action<NavigatorButtonType> AfterButtonClick;
		/// <summary>Raised when the buttons' state is brought up to date; the argument is the binding source.</summary>
		public event Action<object> SetButtonsState;

		/// <summary>The binding source the buttons move in.</summary>
		public BindingSource BindingSource
		{
			get { return bindingSource; }
			set
			{
				if (bindingSource != null)
				{
					bindingSource.ListChanged -= OnSourceChanged;
					bindingSource.PositionChanged -= OnSourceChanged;
				}
				bindingSource = value;
				if (value != null)
				{
					value.ListChanged += OnSourceChanged;
					value.PositionChanged += OnSourceChanged;
				}
				UpdateState();
			}
		}

		/// <summary>A standard button: First, Prev, Next, Last, Add or Delete.</summary>
		public Button Btn(string name) { return buttons[name]; }

		/// <summary>Defines custom button id (text img) that runs action.</summary>
		public void SetCustomButton(int id, string img, poFormMenuItemKind kind, Action action)
		{
			Button b;
			if (!customButtons.TryGetValue(id, out b))
			{
				b = new Button { AutoSize = true, Margin = new Padding(1) };
				b.Click += (s, e) => { if (b.Tag is Action) ((Action)b.Tag)(); UpdateState(); };
				customButtons[id] = b;
				customPanel.Controls.Add(b);
			}
			b.Text = img;
			b.Name = kind.ToString();
			b.Tag = action;
			bool enabled;
			if (customEnabled.TryGetValue(id, out enabled)) b.Enabled = enabled;
		}

		/// <summary>Enables custom button index (remembered for a button defined later).</summary>
		public void SetCustomButtonEnabled(int index, bool enabled)
		{
			customEnabled[index] = enabled;
			Button b;
			if (customButtons.TryGetValue(index, out b)) b.Enabled = enabled;
		}

		/// <summary>The custom button id, or null.</summary>
		public Button CustomButton(int id)
		{
			Button b;
			return customButtons.TryGetValue(id, out b) ? b : null;
		}

		public void AddExtraControl(int id, string name, Control ctrl)
		{
			ctrl.Name = name;
			ctrl.Width = Math.Max(ctrl.Width, 80);
			ctrl.Height = 22;
			Controls.Add(ctrl);
		}

		/// <summary>Does what a click on the button does.</summary>
		public void PerformClick(NavigatorButtonType type)
		{
			foreach (Button b in buttons.Values)
			{
				if (Equals(b.Tag, type) && b.Enabled) b.PerformClick();
			}
		}

		void AddButton(string name, string text, NavigatorButtonType type, Action<BindingSource> work)
		{
			Button b = new Button { Name = name, Text = text, Tag = type, Size = new Size(28, 24), Margin = new Padding(1) };
			b.Click += (s, e) =>
			{
				if (bindingSource == null) return;
				work(bindingSource);
				AfterButtonClick?.Invoke(type);
				UpdateState();
			};
			buttons[name] = b;
			Controls.Add(b);
		}

		void OnSourceChanged(object sender, EventArgs e) { UpdateState(); }

		void UpdateState()
		{
			bool any = bindingSource != null && bindingSource.Count > 0;
			int pos = bindingSource == null ? -1 : bindingSource.Position;
			buttons["First"].Enabled = buttons["Prev"].Enabled = any && pos > 0;
			buttons["Next"].Enabled = buttons["Last"].Enabled = any && pos < bindingSource.Count - 1;
			buttons["Add"].Enabled = bindingSource != null;
			buttons["Delete"].Enabled = any;
			SetButtonsState?.Invoke(bindingSource);
		}
	}
}
