/*
 * Supplies the Atlantis-side source query for the current company's transport purposes from
 * SHIPCAUSE. After the base mapping, it sets each data object's Name from the description.
 */
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfTransportPurposes")]
    public class sedfTransportPurposes : sedfTransportPurposesBase
    {
        protected override string GetStatement()
        {
            // Rows are limited to those whose COMID matches the @CompanyId parameter.
            var comp = @"SELECT 
                 CODEID HECODE
                ,DESCR HEDESCR
                  FROM SHIPCAUSE
                  WHERE COMID = @CompanyId";
            return comp;
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            dtobejct.SetValue("Name",
                        poSys.ConvertToStringOrNull(row["HEDESCR"]));
        }
    }
}
