/*
 * Reads shipment ways from AMO_ShpmntW and maps their name, code and intrst column onto a
 * send-mode data object, with intrst stored as AccPrefix01.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfSendModes))]
    public class sedfSendModes : sedfSendModesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT
							IDSHPMNTW HEDELIVID,
							Cd HEDELIVCODE,
							DSCR HEDELIVNAME,
							intrst HELOOKUPTEMPLATEHEPREFIX
						FROM AMO_ShpmntW";
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // This override does not call base.MappingProperties, so only these three values are
            // set from the row.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEDELIVNAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HEDELIVCODE"]));
            dtobejct.SetValue("AccPrefix01", poSys.ConvertToStringOrNull(row["HELOOKUPTEMPLATEHEPREFIX"]));
        }
    }
}
