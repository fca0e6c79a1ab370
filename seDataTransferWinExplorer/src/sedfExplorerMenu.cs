/*
 * Adds a data-transfer group to the application's explorer menu, holding five import entries and a
 * thesaurus entry. The override runs the base menu setup, looks up an existing sub-item by name,
 * and passes it to AddSubItem. AddSubItem's callback receives the new group and fills it. Each
 * item's Tag joins "Hercules" and the item's Name with a semicolon.
 */
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Explorer;
using Poseidon.Libs.UI.Extensibility;

namespace seDataTransfer.Win.Explorer
{
  [poExtension("Hercules.*", "Hercules", "sedfExplorer", "Poseidon.ExplorerMenu", "{AA5AA61E-A755-45A1-8565-F1652E9D32B5}")]
  public class sedfExplorerMenu: poExtensionExplorerMenu
  {
    public override void ApplicationMenu(IpoAppContext appContext, poExplorerMenu explorerMenu)
    {
      base.ApplicationMenu(appContext, explorerMenu);
      poDefinedMenu toolMenu = explorerMenu.DefinedMenu;
      // The "as" cast yields null if the named item is not a poDefinedMenuSubItem, and that null
      // is passed to AddSubItem as is.
      poDefinedMenuSubItem toolMenuItem = explorerMenu.GetMemuItemByName("barSubItem4") as poDefinedMenuSubItem;

      // All six items below are added to dfGroup, the group this callback receives.
      base.AddSubItem(toolMenu, toolMenuItem, new poDefinedMenuItemProperties { Name = "sedfDataTransfers", Text = seResources.sDataTransfer }, delegate (poDefinedMenuSubItem dfGroup)
      {
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfAtlantisTransfer", Text = seResources.sImportFromAtlantis, Tag = "Hercules;sedfAtlantisTransfer" });
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfCapitalTransfer", Text = seResources.sImportFromCapital, Tag = "Hercules;sedfCapitalTransfer" });
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfBusinessTransfer", Text = seResources.sImportFromBusiness, Tag = "Hercules;sedfBusinessTransfer" });
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfWinEraTransfer", Text = seResources.sImportFromWinEra, Tag = "Hercules;sedfWinEraTransfer" });
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfControlTransfer", Text = seResources.sImportFromControl, Tag = "Hercules;sedfControlTransfer" });
        // BeginGroup = true sets the thesaurus entry apart from the five import entries above it.
        this.AddMenuItem(toolMenu, dfGroup, new poDefinedMenuItemProperties { Name = "sedfThesaurus", Text = seResources.sThesaurus, Tag = "Hercules;sedfThesaurus", BeginGroup = true });
      });
    }
  }
}
