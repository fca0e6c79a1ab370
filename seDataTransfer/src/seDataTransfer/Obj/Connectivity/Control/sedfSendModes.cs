/*
 * Reads the SHV table in ID order and builds a prefixed code from each ID. Existing records are
 * matched by name, and name and code are copied to the target object.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfSendModes")]
    public class sedfSendModes : sedfSendModesBase
    {
        protected override string GetStatement()
        {
            // STR(ID, 4) right-aligns the ID in four characters, and REPLACE turns the padding
            // into zeros: ID 7 gives '   7', then '0007', then the prefixed code. An ID above 9999
            // does not fit four characters, so STR returns asterisks.
            return @"SELECT
 SHV.ID AS HEMIGRKEY,
 'Μ-' + REPLACE(STR(ID, 4), SPACE(1), '0') AS HECODE,
 SHV.NAME AS HENAME
 FROM EliteUser.SHV [SHV]
 ORDER BY SHV.ID";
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
            Properties.Captions.Add("HENAME", seCaptions.sName);

        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
