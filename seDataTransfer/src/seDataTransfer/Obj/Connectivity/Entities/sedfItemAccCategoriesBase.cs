/*
 * Configures the item account categories connection entity: its provider, a mapping from local
 * HEDESCR to provider HENAME, an auto-code entity, resolution settings and column captions.
 * MappingProperties extends the base row-to-object mapping by copying the row's description and
 * code into the object's Name and Code.
 */
#region Using Directives

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;

using seDataTransfer.Obj.Connectivity.Base;

using System.Collections.Generic;
using System.Data;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
 /// <summary>
 /// <para>Class Definition of sedfItemAccCategories</para>
 /// <para>Represents item account categories connection entity</para>
 /// <remarks>Base Entity Class</remarks>
 /// </summary>
 public class sedfItemAccCategoriesBase : sedfEntityBase<sedfArrayProperties>
 {
  /// <summary>
  /// Init override to set initial Properties values
  /// </summary>
  public override void Init()
  {
   // base.Init runs first so these values are set on top of the base defaults.
   base.Init();

   Properties.Name = "ItemAccCategories";
   Properties.Description = seResources.sItemAccCategories;
   Properties.InitProvider("Hercules;heItemAccCategories;ItemSrvAccCategories");
   Properties.EntityMapping = new System.Tuple<string, string>("HEDESCR", "HENAME");
   Properties.AutoCodeEntity = "heItemAccCategories01";
   // ResolveDifferences = 1 with MapMode.Allow, whereas the stock unit entity pairs the same value
   // with Force.
   Properties.ResolveDifferences = 1;
   Properties.MapMode = MappingMode.Allow;
  }

  /// <summary>
  /// Base SetColumnCaptions override to implement specific functionality
  /// </summary>
  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HEKEFID", seCaptions.sID);
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HEDESCR", seCaptions.sName);
   dic.Add("HEGLFPABUYCODE", seCaptions.sPurchaseVATAccount);
   dic.Add("HEGLFPASELCODE", seCaptions.sSalesVATAccount);
   dic.Add("HEGLINCODE", seCaptions.sImportAccount);
   dic.Add("HEGLOUTCODE", seCaptions.sExportAccount);
   dic.Add("HESALACCPREFIX", seCaptions.sSalaccprefix);
   dic.Add("HEPURACCPREFIX", seCaptions.sPuraccprefix);
   dic.Add("HEPURRETACCPREFIX", seCaptions.sPurRetAccPrefix);
   dic.Add("HESALRETACCPREFIX", seCaptions.sSalRetAccPrefix);
   dic.Add("HESALDISCACCPREFIX", seCaptions.sSalDiscAccPrefix);
   dic.Add("HEPURDISCACCPREFIX", seCaptions.sPurDiscAccPrefix);
   dic.Add("HEVATINPACCPREFIX", seCaptions.sVatInpAccPrefix);
   dic.Add("HEVATOUTACCPREFIX", seCaptions.sVatOutAccPrefix);
   dic.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
   dic.Add("HEACCPREFIX02", seCaptions.sAccPrefix02);
   dic.Add("HEACCPREFIX03", seCaptions.sAccPrefix03);

   Properties.Captions = dic;
  }
  /// <summary>
  /// Base mapping runs first, so these two assignments are the last word on Name and Code; the row
  /// must contain HEDESCR and HECODE columns or the indexer throws.
  /// </summary>
  protected override void MappingProperties(poDataObject dtobejct, DataRow row)
  {
   base.MappingProperties(dtobejct, row);
   dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEDESCR"]));
   dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
  }
 }
}
