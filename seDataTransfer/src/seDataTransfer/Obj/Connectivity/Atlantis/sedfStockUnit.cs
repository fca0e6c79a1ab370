/*
 * Supplies the Atlantis-side source query for units of measure from MESUNIT. After the base
 * mapping, it copies each unit's decimal count into QtyDecs as a 16-bit integer.
 */
using System;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfStockUnit")]
    public class sedfStockUnit : sedfStockUnitBase
    {
        protected override string GetStatement()
        {
            var comp = @"SELECT
                 CODEID HEMESUNITID
                ,CODE  HEMESUNITCODE
                ,DESCR HEMESUNITNAME
                ,DECIMALS HEQTYDECS
                FROM MESUNIT";
            return comp;
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            // Convert.ToInt16 throws on a DBNull DECIMALS or on a value outside the Int16 range
            // instead of storing a default.
            dtobejct.SetValue("QtyDecs",
                        Convert.ToInt16(row["HEQTYDECS"]));
        }
    }
}
