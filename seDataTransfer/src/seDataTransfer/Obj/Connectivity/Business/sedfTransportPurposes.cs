/*
 * Reads transport purposes from AMO_RsTrans for sedfTransportPurposesBase and also copies the
 * description into the Name property.
 */
using System.Data;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTransportPurposes")]
    public class sedfTransportPurposes : sedfTransportPurposesBase
    {
        protected override string GetStatement()
        {
            // Returns every row of AMO_RsTrans, with no filter.
            return
            @"SELECT
							rst.IDRsTrans HEBSNID,
							rst.cd HECODE,
							rst.Dscr HEDESCR
						FROM AMO_RsTrans rst";
        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // The base mapping runs first. Name is then filled from HEDESCR, the only text column
            // the query returns besides the code.
            base.MappingProperties(dtobejct, row);
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEDESCR"]));
        }
    }
}
