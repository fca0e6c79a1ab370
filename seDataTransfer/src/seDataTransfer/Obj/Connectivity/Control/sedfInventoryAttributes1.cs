/*
 * Exports the CLS attribute groups together with their CLL list entries, one row per entry. A
 * group with no entries is left out by the inner join. The query has no company filter. Init and
 * SetColumnCaptions name the item and label its columns.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
  [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Control, "sedfInventoryAttributes1")]
  public class sedfInventoryAttributes1 : Base.sedfEntityBase<Base.sedfMasterProperties>
  {
    protected override string GetStatement()
    {
      // HECODE pads the group ID to 12 digits after 'A1-', so ID 57 becomes 'A1-000000000057'.
      // Both active flags are 1 only when DISABLED is exactly 0. A NULL DISABLED counts as
      // disabled and gives 0.
      return @"SELECT
CLS.ID AS HEMIGRKEY,
'A1-'+right('000000000000'+CAST(CLS.ID AS VARCHAR(12)),12) AS HECODE,
CLS.[NAME] AS HENAME,
CASE WHEN COALESCE(CLS.[DISABLED],1) = 0 THEN 1 ELSE 0 END AS HEISACTIVE,
CLL.ID AS HEATTRLISTID,
CAST(CLL.ID AS VARCHAR(15)) AS HEINVATTRCODE,
CLL.[NAME] AS HEINVATTRNAME,
CASE WHEN COALESCE(CLL.[DISABLED],1) = 0 THEN 1 ELSE 0 END  HEINVATTRACTIVE,
CLL.SYNTHETIC AS HEBARCODEPART
FROM EliteUser.CLS CLS
INNER JOIN EliteUser.CLL AS CLL ON( CLS.ID = CLL.CCSID)";
    }

    public override void Init()
    {
      base.Init();
      Properties.Name = "InventoryAttributes1";
      Properties.Description = seResources.sInventoryAttributes1;
    }

    protected override void SetColumnCaptions()
    {
      base.SetColumnCaptions();
      Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
      Properties.Captions.Add("HECODE", seCaptions.sCode);
      Properties.Captions.Add("HENAME", seCaptions.sName);
      Properties.Captions.Add("HEISACTIVE", seCaptions.sActive);
      Properties.Captions.Add("HEINVATTRCODE", seCaptions.sInvAttrCode);
      Properties.Captions.Add("HEINVATTRNAME", seCaptions.sInvAttrName);
      Properties.Captions.Add("HEATTRLISTID", seCaptions.sAttrListID);
      Properties.Captions.Add("HEINVATTRACTIVE", seCaptions.sInvAttrActive);
      Properties.Captions.Add("HEBARCODEPART", seCaptions.sBarcodePart);
    }
  }
}
