// Stands in for Poseidon's poDefinedMenu: the explorer's menu (a WinForms MenuStrip); a click on an
// entry invokes the action its Tag ("Application;Action") names through IpoActionsFactory.
using System;
using System.Linq;
using System.Windows.Forms;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Libs.UI.Explorer
{
	public class poDefinedMenu
	{
		private readonly IpoAppContext appContext;

		public poDefinedMenu(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		public MenuStrip MenuStrip { get; } = new MenuStrip { Name = "mainMenu" };

		/// <summary>Adds a sub-menu under parent (at the top when parent is null).</summary>
		public poDefinedMenuSubItem AddSubItem(poDefinedMenuSubItem parent, poDefinedMenuItemProperties properties)
		{
			var item = new poDefinedMenuSubItem(properties);
			Add(parent, item, properties.BeginGroup);
			return item;
		}

		public poDefinedMenuItem AddItem(poDefinedMenuSubItem parent, poDefinedMenuItemProperties properties)
		{
			var item = new poDefinedMenuItem(properties);
			item.Click += (sender, e) => InvokeItem(item);
			Add(parent, item, properties.BeginGroup);
			return item;
		}

		private void Add(poDefinedMenuSubItem parent, ToolStripItem item, bool beginGroup)
		{
			ToolStripItemCollection items = parent != null ? parent.DropDownItems : MenuStrip.Items;
			if (beginGroup && items.Count > 0)
				items.Add(new ToolStripSeparator());
			items.Add(item);
		}

		/// <summary>The entry of that name anywhere in the menu, or null.</summary>
		public poDefinedMenuItem Find(string name)
		{
			return Find(MenuStrip.Items, name);
		}

		private static poDefinedMenuItem Find(ToolStripItemCollection items, string name)
		{
			foreach (var item in items.OfType<poDefinedMenuItem>())
			{
				if (item.Name == name)
					return item;
				var found = Find(item.DropDownItems, name);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Invokes the action of the entry's Tag; a failure is shown, not thrown.</summary>
		public void InvokeItem(poDefinedMenuItem item)
		{
			string[] tag = Convert.ToString(item.Tag).Split(';');
			try
			{
				appContext.GetService<IpoActionsFactory>().Invoke(tag[0], tag.Length > 1 ? tag[1] : "");
			}
			catch (Exception ex)
			{
				appContext.GetService<IpoDialogs>().ShowError(item.Text, ex.Message);
			}
		}
	}
}
