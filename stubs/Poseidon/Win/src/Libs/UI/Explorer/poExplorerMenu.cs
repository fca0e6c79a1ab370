// Stands in for Poseidon's poExplorerMenu: the explorer's menu as the "Poseidon.ExplorerMenu"
// extensions see it.
using Poseidon.Libs.Base.Interfaces;

namespace Poseidon.Libs.UI.Explorer
{
	public class poExplorerMenu
	{
		public poExplorerMenu(IpoAppContext appContext)
		{
			DefinedMenu = new poDefinedMenu(appContext);
		}

		public poDefinedMenu DefinedMenu { get; }

		public poDefinedMenuItem GetMemuItemByName(string name)
		{
			return DefinedMenu.Find(name);
		}
	}
}
