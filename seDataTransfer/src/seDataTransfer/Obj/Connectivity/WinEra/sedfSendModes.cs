/*
 * Reads send modes for the WinEra source from PL_ShippingMethods. Init pairs names for matching,
 * SetColumnCaptions labels the key and name, and MappingProperties copies name and code onto the
 * target object.
 */
using System.Data;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSendModes")]
    public class sedfSendModes : sedfSendModesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                           FROM PL_ShippingMethods";
        }

        public override void Init()
        {
            base.Init();
            // Replaces any mapping set by base.Init with a name-to-name pair.
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME"); //Hercules
        }

        protected override void SetColumnCaptions()
        {
            // HECODE gets no caption in this method; only the key and name do.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // HEMIGRKEY is read by the query but is not written to the object.
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }

}
