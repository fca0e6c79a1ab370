/*
 * Migrates only the countries that some source table references. The query gathers country IDs
 * from fourteen tables and joins them to the country list. Init matches imported rows to existing
 * ones by name in forced mapping mode, SetColumnCaptions labels the four columns, and
 * MappingProperties copies name, code and ISO symbol into the target object.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCountries")]
    public class sedfCountries : sedfCountriesBase
    {
        protected override string GetStatement()
        {
            // UNION ALL keeps duplicates across tables, so a country used in several tables
            // matches several times, and the outer DISTINCT reduces that to one row per country. A
            // NULL ID never joins. The code is the numeric ID as text, so 30 becomes '30'.
            return @"SELECT DISTINCT
CNT.ID  AS HEMIGRKEY,
CONVERT(VARCHAR(15),CNT.ID) AS HECODE,
CNT.NAME AS HENAME,
CNT.EUCODE AS HEISOSYMBOL
FROM EliteUser.CNT CNT
INNER JOIN
(
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.COP [COP]
UNION ALL
SELECT DISTINCT CNTIDDELIVERY AS HECNTRID FROM EliteUser.[SIN]
UNION ALL
SELECT DISTINCT CNTIDDELIVERY AS HECNTRID FROM EliteUser.PIN
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.TRD [TRD]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.TAD [TAD]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.TRO [TRO]
UNION ALL
SELECT DISTINCT CNTIDORIGIN AS HECNTRID FROM EliteUser.INI [INI]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.COM [COM]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.BRA [BRA]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.WAR [WAR]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.RES [RES]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.ASU [ASU]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.PTN [PTN]
UNION ALL
SELECT DISTINCT CNTID AS HECNTRID FROM EliteUser.EMP [EMP]
) CNTR ON CNT.ID = CNTR.HECNTRID";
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
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEISOSYMBOL", seCaptions.sISOSymbol);


        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Only name, code and ISO symbol are set on the target object. The migration key is
            // not copied.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
            dtobejct.SetValue("ISOSymbol", poSys.ConvertToStringOrNull(row["HEISOSYMBOL"]));
        }

    }
}
