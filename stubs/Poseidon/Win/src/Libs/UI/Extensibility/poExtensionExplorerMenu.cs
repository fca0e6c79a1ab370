// Stands in for Poseidon's extension point "Poseidon.ExplorerMenu": adds entries to the explorer's menu.
using System;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Explorer;

namespace Poseidon.Libs.UI.Extensibility
{
	public abstract class poExtensionExplorerMenu
	{
		public virtual void ApplicationMenu(IpoAppContext appContext, poExplorerMenu explorerMenu)
		{
		}

		/// <summary>Adds a sub-menu under parent and lets fill add its entries.</summary>
		protected void AddSubItem(poDefinedMenu menu, poDefinedMenuSubItem parent, poDefinedMenuItemProperties properties, Action<poDefinedMenuSubItem> fill)
		{
			fill(menu.AddSubItem(parent, properties));
		}

		protected void AddMenuItem(poDefinedMenu menu, poDefinedMenuSubItem parent, poDefinedMenuItemProperties properties)
		{
			menu.AddItem(parent, properties);
		}
	}
}
