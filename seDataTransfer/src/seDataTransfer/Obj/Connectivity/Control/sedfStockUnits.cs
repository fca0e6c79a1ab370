/*
 * Reads every row of the MEU table as a stock unit, matches units to existing target records by
 * name, and copies each row's name and code onto the target object. The query supplies the columns
 * that the captions and mapping then use.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
    /// <summary>
    /// Migrates every stock unit, whether or not anything references it.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfStockUnits")]
    public class sedfStockUnits : sedfStockUnitBase
    {
        protected override string GetStatement()
        {
            // ID serves as both the migration key and, converted to text of up to 15 characters,
            // the code; the abbreviation column is always NULL.
            return @"SELECT 
ID AS HEMIGRKEY,
CONVERT( VARCHAR(15), ID ) AS HECODE,
[NAME] AS HENAME,
CAST(NULL  AS VARCHAR(5)) AS HEABBREVIATION
FROM EliteUser.MEU [MEU]";
        }
        public override void Init()
        {
            base.Init();
            // Units are matched by name. Differences are resolved at object level.
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME");
            Properties.ResolveDifferences = Base.sedfResolveDifferences.Object;
        }
        protected override void SetColumnCaptions()
        {
            // The base captions are added first, then these two.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Only name and code are copied; HEABBREVIATION and HEMIGRKEY are not mapped here.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
