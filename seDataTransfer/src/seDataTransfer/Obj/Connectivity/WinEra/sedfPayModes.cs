/*
 * Reads payment modes for the WinEra source from PL_PaymentTerms. Init pairs names for matching
 * and turns on StorePylonID, SetColumnCaptions labels the three columns, and MappingProperties
 * copies name and code onto the target object.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfPayModes")]
    public class sedfPayModes: sedfPayModesBase
    {
        protected override string GetStatement()
        {
            // The source table is PL_PaymentTerms, although the item is registered as pay modes.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                           FROM PL_PaymentTerms";
        }

        public override void Init()
        {
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME"); //Hercules
            // Set after base.Init, so it overrides whatever StorePylonID value the base left.
            Properties.StorePylonID = true;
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
            // HEMIGRKEY is selected and captioned but is not written to the object by this method.
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }

}
