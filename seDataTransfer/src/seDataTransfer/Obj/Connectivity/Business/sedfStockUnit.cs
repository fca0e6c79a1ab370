/*
 * Reads measurement units from I_Msr and maps them to stock units, adding an abbreviation and a
 * quantity-decimals count after the base mapping.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System;
using System.Data;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfStockUnit))]
    public class sedfStockUnit : sedfStockUnitBase
    {        
        protected override string GetStatement()
        {
            // The cd column is returned twice, as code and as abbreviation. A null Rnd becomes 2,
            // and the value is cast to smallint so that Convert.ToInt16 in the mapping receives a
            // matching type.
            return @"SELECT
						IDMsr HEMESUNITID,
						cd HEMESUNITCODE,
						dscr HEMESUNITNAME,
						cd HEABBREVIATION,
						convert(smallint, isnull(Rnd, 2)) HEQTYDECS 
						from I_Msr";
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            dtobejct.SetValue("Abbreviation", poSys.ConvertToStringOrNull(row["HEABBREVIATION"]));
            dtobejct.SetValue("QtyDecs", Convert.ToInt16(row["HEQTYDECS"]));
        }        
    }
}
