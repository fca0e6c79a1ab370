/*
 * Configures the stock unit entity with its provider, a mapping from HEMESUNITNAME to provider
 * HENAME, forced mapping and captions. MappingProperties then copies the unit's name and code
 * columns into the data object's Name and Code after the base mapping.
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
 public class sedfStockUnitBase : sedfEntityBase<sedfArrayProperties>
 {
  public override void Init()
  {
   base.Init();

   Properties.Name = "StockUnit";
   Properties.Description = seResources.sStockUnits;
   Properties.InitProvider("Hercules;heMeasurementUnits;default");
   Properties.EntityMapping = new System.Tuple<string, string>("HEMESUNITNAME", "HENAME");
   Properties.ResolveDifferences = 1;
   // Force mode, unlike the Allow mode used for item account categories.
   Properties.MapMode = MappingMode.Force;
  }

  protected override void SetColumnCaptions()
  {
   var dic = new Dictionary<string, string>();

   dic.Add("HEMESUNITID", seCaptions.sID);
   dic.Add("HEMESUNITCODE", seCaptions.sCode);
   dic.Add("HEMESUNITNAME", seCaptions.sName);
   dic.Add("HEABBREVIATION", seCaptions.sAbbreviation);
   dic.Add("HEQTYDECS", seCaptions.sQtyDecs);
   // HECODE and HEMESUNITCODE are separate keys sharing one caption.
   dic.Add("HECODE", seCaptions.sCode);
   dic.Add("HECODEID", seCaptions.sCodeID);

   Properties.Captions = dic;
  }

  /// <summary>
  /// The row must carry HEMESUNITNAME and HEMESUNITCODE, or the DataRow indexer throws; these
  /// assignments come after the base mapping.
  /// </summary>
  protected override void MappingProperties(poDataObject dtobejct, DataRow row)
  {
   base.MappingProperties(dtobejct, row);
   dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEMESUNITNAME"]));
   dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HEMESUNITCODE"]));
  }
 }
}
