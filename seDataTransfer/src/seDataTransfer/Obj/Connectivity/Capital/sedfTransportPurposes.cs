/*
 * Reads every TRADINGCAUSE row as a transport purpose with an id and a description. It clears the
 * map mode after base initialization and normalizes the description. When mapping an object, it
 * copies that description into Name.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfTransportPurposes")]
	public class sedfTransportPurposes : seDataTransfer.Obj.Connectivity.Entities.sedfTransportPurposesBase
	{

		public override void Init()
		{
			base.Init();
			// Runs after base.Init so the null map mode replaces any mode the base set.
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT
                     trcId HEKEFID,
                     trcDescr HEDESCR
                     FROM TRADINGCAUSE";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEDESCR");
		}

		// A created transport purpose takes the trading cause's description as its name.
		protected override void MappingProperties(Poseidon.Libs.Base.DataObjects.poDataObject dtobejct, System.Data.DataRow row)
		{
			// The base mapping runs first, so the Name set on the next line replaces any Name
			// value it assigned.
			base.MappingProperties(dtobejct, row);
			dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HEDESCR"]));
		}
	}
}
