/*
 * Supplies seven fixed item accounting categories instead of reading source tables. They are
 * matched to existing categories by name in forced mapping mode, and name and code are copied into
 * each target object.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfItemAccCategories")]
    public class sedfItemAccCategories : sedfItemAccCategoriesBase
    {
        protected override string GetStatement()
        {
            // Keys run 1 to 7 and codes ACCI01 to ACCI07 in the same order. The fourth SELECT has
            // no alias on its key, but UNION ALL takes column names from the first SELECT, so the
            // value 4 still lands in HEMIGRKEY.
            return @"SELECT 1 AS HEMIGRKEY , 'ACCI01' AS HECODE, 'ΕΜΠΟΡΕΥΜΑ' AS HENAME
UNION ALL
SELECT  2 AS HEMIGRKEY , 'ACCI02' AS HECODE,  'ΠΡΟΪΟΝ' AS HENAME
UNION ALL
SELECT 3  AS HEMIGRKEY , 'ACCI03' AS HECODE,  'ΠΡΩΤΗ ΥΛΗ' AS HENAME
UNION ALL
SELECT 4  , 'ACCI04' AS HECODE,  'ΑΝΑΛΩΣΙΜΟ' AS HENAME
UNION ALL
SELECT  5  AS HEMIGRKEY , 'ACCI05' AS HECODE,  'ΗΜΙΤΕΛΕΣ' AS HENAME
UNION ALL
SELECT  6  AS HEMIGRKEY , 'ACCI06' AS HECODE,  'ΥΠΟΛΕΙΜΜΑ' AS HENAME
UNION ALL
SELECT  7  AS HEMIGRKEY , 'ACCI07' AS HECODE,  'ΒΟΗΘΗΤΙΚΟ ΕΙΔΟΣ' AS HENAME";
        }
        public override void Init()
        {
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME");
            Properties.MapMode = MappingMode.Force;
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
