/*
 * Exports the SZS attribute groups together with their SZL list entries, one row per entry. A
 * group with no entries is left out by the inner join. The query has no company filter. Init and
 * SetColumnCaptions name the item and label its columns.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
  [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Control, "sedfInventoryAttributes2")]
  public class sedfInventoryAttributes2 : Base.sedfEntityBase<Base.sedfMasterProperties>
  {
    protected override string GetStatement()
    {
      // HECODE pads the group ID to 12 digits after 'A2-', so ID 8 becomes 'A2-000000000008'. Both
      // active flags are 1 only when DISABLED is exactly 0. A NULL DISABLED counts as disabled and
      // gives 0.
      return @"SELECT
SZS.ID AS HEMIGRKEY,
'A2-'+right('000000000000'+CAST(SZS.ID AS VARCHAR(12)),12) AS HECODE,
SZS.[NAME] AS HENAME,
CASE WHEN COALESCE(SZS.[DISABLED],1) = 0 THEN 1 ELSE 0 END  AS HEISACTIVE,
SZL.ID AS HEATTRLISTID,
CAST(SZL.ID AS VARCHAR(15)) AS HEINVATTRCODE,
SZL.[NAME] AS HEINVATTRNAME,
CASE WHEN COALESCE(SZL.[DISABLED],1) = 0 THEN 1 ELSE 0 END AS HEINVATTRACTIVE,
SZL.SYNTHETIC AS HEBARCODEPART
FROM EliteUser.SZS SZS
INNER JOIN EliteUser.SZL SZL ON( SZS.ID = SZL.CCSID)";
    }

    public override void Init()
    {
      base.Init();
      Properties.Name = "InventoryAttributes2";
      Properties.Description = seResources.sInventoryAttributes2;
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
