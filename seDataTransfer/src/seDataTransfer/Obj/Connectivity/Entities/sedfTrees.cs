/*
 * Configures two domain-split entities, trees and arrays, each with five provider strings keyed by
 * domain number 0 to 4 and selected through the HEDOMAIN column. Both start on the domain-0
 * provider and set captions that include HEDOMAIN.
 */
#region Using Directives

using seDataTransfer.Obj.Connectivity.Base;

using System.Collections.Generic;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
 public class sedfTreesItemBase : sedfEntityBase<sedfTreesProperties>
 {
  public override void Init()
  {
   base.Init();

   Properties.Name = "TreesItem";
   Properties.DomainColumn = "HEDOMAIN";
   // Keys 0 to 4 are the values expected in the HEDOMAIN column; each key names the provider
   // string for that domain.
   Properties.Domains = new Dictionary<int, string>() { 
    { 0, "Hercules;heTreesItem;TreesItem01" }, 
    { 1, "Hercules;heTreesItem;TreesItem02" }, 
    { 2, "Hercules;heTreesItem;TreesItem03" }, 
    { 3, "Hercules;heTreesItem;TreesItem04" }, 
    { 4, "Hercules;heTreesItem;TreesItem05" }
   };
   Properties.Description = seResources.sTreesItem;
   // The initial provider is the domain-0 entry from the table above; the two must be kept in step
   // if either changes.
   Properties.InitProvider("Hercules;heTreesItem;TreesItem01");
  }

  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HETREESID", seCaptions.sID);
   dic.Add("HENAME", seCaptions.sName);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEINNERCODE", seCaptions.sInnerCode);
   dic.Add("HEPARENTID", seCaptions.sParentID);
   dic.Add("HEDOMAIN", seCaptions.sDomain);

   Properties.Captions = dic;
  }
 }

 public class sedfArraysItemBase : sedfEntityBase<sedfArrayProperties>
 {
  public override void Init()
  {
   base.Init();

   Properties.Name = "ArraysItem";
   Properties.DomainColumn = "HEDOMAIN";
   // Same layout as the trees entity: five domains, each with its own provider string.
   Properties.Domains = new Dictionary<int, string>() { 
    { 0, "Hercules;heArraysItem;ArraysItem01" }, 
    { 1, "Hercules;heArraysItem;ArraysItem02" }, 
    { 2, "Hercules;heArraysItem;ArraysItem03" }, 
    { 3, "Hercules;heArraysItem;ArraysItem04" }, 
    { 4, "Hercules;heArraysItem;ArraysItem05" }
   };
   Properties.Description = seResources.sArraysItem;
   // Starts on the domain-0 entry, matching key 0 above.
   Properties.InitProvider("Hercules;heArraysItem;ArraysItem01");
  }

  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HEARRAYSITEMID", seCaptions.sID);
   dic.Add("HENAME", seCaptions.sName);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEDOMAIN", seCaptions.sDomain);

   Properties.Captions = dic;
  }
 }
}
