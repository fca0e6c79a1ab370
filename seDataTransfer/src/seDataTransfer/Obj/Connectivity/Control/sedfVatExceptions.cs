/*
 * Migrates only the VER reasons referenced by at least one of seven tables, using the short reason
 * as the code and the full reason as the name. Existing records are matched by name, and
 * MappingProperties copies name and code.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfVatExceptions")]
    public class sedfVatExceptions : sedfNoVatLawsBase
    {
        protected override string GetStatement()
        {
            // The inner DISTINCT collapses IDs repeated across the UNION ALL branches, so each VER
            // row joins at most once. A NULL VERID never matches.
            return @"SELECT 
  ID  AS HEMIGRKEY
 ,SHORTREASON AS HECODE
 ,REASON AS HENAME
  FROM EliteUser.VER [VER]
INNER JOIN
( 
 SELECT DISTINCT TBLVERID.VERID FROM
 (
  SELECT DISTINCT [SIN].VERID FROM EliteUser.[SIN] [SIN] 
  UNION ALL
  SELECT DISTINCT [PIN].VERID FROM EliteUser.[PIN] [PIN]
  UNION ALL
  SELECT DISTINCT [CUA].VERID FROM EliteUser.[CUA] [CUA]
   UNION ALL
  SELECT DISTINCT [SUA].VERID FROM EliteUser.[SUA] [SUA]
   UNION ALL
  SELECT DISTINCT [INC].VERID FROM EliteUser.[INC] [INC]
  UNION ALL
  SELECT DISTINCT [EXP].VERID FROM EliteUser.[EXP] [EXP]
  UNION ALL
  SELECT DISTINCT [GLA].VERID FROM EliteUser.[GLA] [GLA]
  ) TBLVERID
) AS VERIDS ON VER.ID=VERIDS.VERID";
        }
        public override void Init()
        {
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME");
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);

        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // HEMIGRKEY is not copied; only the two text columns reach the target object.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
