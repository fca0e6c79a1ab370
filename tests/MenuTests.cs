/*
 * Starts the host and inspects the explorer's menu: the Tools submenu must hold only the
 * data-transfer group, whose entries and tags are compared in order, and a click on an entry whose
 * tag names no action must end in one host message.
 */
using System.Linq;
using System.Windows.Forms;
using Poseidon.Libs.UI.Explorer;
using Xunit;

namespace seDataTransfer.Tests
{
	[Collection("Host")]
	public class MenuTests
	{
		[Fact]
		public void ToolsMenuHoldsTheDataTransferGroupInOrder()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				var tools = session.ExplorerMenu.GetMemuItemByName("barSubItem4") as poDefinedMenuSubItem;
				Assert.NotNull(tools);
				var group = Assert.IsType<poDefinedMenuSubItem>(Assert.Single(tools.DropDownItems.Cast<ToolStripItem>()));
				Assert.Equal("sedfDataTransfers", group.Name);

				// Separators become "-" and every other item Name=Tag, so the order and each Tag's
				// "Hercules;action" pair are checked at once.
				var entries = group.DropDownItems.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Name + "=" + i.Tag).ToArray();
				Assert.Equal(new[]
				{
					"sedfAtlantisTransfer=Hercules;sedfAtlantisTransfer",
					"sedfCapitalTransfer=Hercules;sedfCapitalTransfer",
					"sedfBusinessTransfer=Hercules;sedfBusinessTransfer",
					"sedfWinEraTransfer=Hercules;sedfWinEraTransfer",
					"sedfControlTransfer=Hercules;sedfControlTransfer",
					"-",
					"sedfThesaurus=Hercules;sedfThesaurus",
				}, entries);
				Assert.All(group.DropDownItems.OfType<poDefinedMenuItem>(), i => Assert.False(string.IsNullOrEmpty(i.Text)));
			}
		}

		[Fact]
		public void ClickOnAnEntryWithoutActionShowsTheHostsMessage()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				var item = session.ExplorerMenu.GetMemuItemByName("sedfAtlantisTransfer");
				// Retargeting the Tag sends the click down the path for an unknown action.
				item.Tag = "Hercules;sedfNoSuchTransfer";
				item.PerformClick();

				string message = Assert.Single(db.Dialogs.Messages);
				Assert.Contains("Hercules;sedfNoSuchTransfer", message);
			}
		}
	}
}
