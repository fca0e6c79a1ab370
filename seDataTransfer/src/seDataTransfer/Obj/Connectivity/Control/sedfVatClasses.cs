/*
 * Pairs each VAT rate in VRP with its class in VVR, sorted by percentage, and captions the key and
 * percent columns.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfVatClasses")]
    public class sedfVatClasses : sedfVatClassesBase
    {
        protected override string GetStatement()
        {
            // The inner join yields one row per rate. A class with two rates therefore appears
            // twice under the same key, and a class with no rate is left out.
            return @"SELECT 
VVR.ID AS HEMIGRKEY ,
VVR.CODE AS HECODE,
VVR.[NAME] AS HENAME,
VRP.PCNT AS HEVATPERCENT
FROM EliteUser.VRP [VRP]
INNER JOIN EliteUser.VVR [VVR] ON VRP.VVRID=VVR.ID
ORDER BY VRP.PCNT";
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEVATPERCENT", seCaptions.sVatPerc);

        }
    }
}
