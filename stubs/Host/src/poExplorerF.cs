// Stands in for the Hercules ERP's explorer: the main window, holding the explorer's menu.
using System.Drawing;
using System.Windows.Forms;
using Poseidon.Libs.UI.Explorer;

namespace Host
{
	public class poExplorerF : Form
	{
		public poExplorerF(poExplorerMenu explorerMenu)
		{
			Name = "poExplorerF";
			Text = "Hercules";
			ClientSize = new Size(900, 600);
			StartPosition = FormStartPosition.CenterScreen;
			MainMenuStrip = explorerMenu.DefinedMenu.MenuStrip;
			Controls.Add(MainMenuStrip);
		}
	}
}
