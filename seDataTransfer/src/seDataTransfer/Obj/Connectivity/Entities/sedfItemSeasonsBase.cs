/*
 * Configures the item seasons entity with its provider, a mapping from HESEAZONDESCR to provider
 * HENAME, and two column captions.
 */
#region Using Directives

using seDataTransfer.Obj.Connectivity.Base;

using System.Collections.Generic;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
 public class sedfItemSeasonsBase : sedfEntityBase<sedfArrayProperties>
 {
  public override void Init()
  {
   base.Init();

   Properties.Name = "ItemSeasons";
   Properties.Description = seResources.sItemSeasons;
   Properties.InitProvider("Hercules;heSeasons;default");
   // Only the provider and mapping are set; ResolveDifferences and MapMode keep the base defaults.
   Properties.EntityMapping = new System.Tuple<string, string>("HESEAZONDESCR", "HENAME");
  }

  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HEKEFID", seCaptions.sID);
   dic.Add("HESEAZONDESCR", seCaptions.sName);

   Properties.Captions = dic;
  }
 }
}
