// Stands in for Poseidon's explorer menu entries: poDefinedMenuItem (an entry whose click invokes
// the action its Tag names) and poDefinedMenuSubItem (an entry that opens a sub-menu).
using System.Windows.Forms;

namespace Poseidon.Libs.UI.Explorer
{
	public class poDefinedMenuItem : ToolStripMenuItem
	{
		public poDefinedMenuItem(poDefinedMenuItemProperties properties)
		{
			Name = properties.Name;
			Text = properties.Text;
			Tag = properties.Tag;
		}
	}

	public class poDefinedMenuSubItem : poDefinedMenuItem
	{
		public poDefinedMenuSubItem(poDefinedMenuItemProperties properties) : base(properties)
		{
		}
	}
}
