/*
 * Supplies the query that reads every SSEAZON row as an id and a description, and marks the
 * description for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfItemSeasons")]
	public class sedfItemSeasons : seDataTransfer.Obj.Connectivity.Entities.sedfItemSeasonsBase
	{

		protected override string GetStatement()
		{
			return @"SELECT 
                  sseFileId AS HEKEFID
                ,sseDescr AS HESEAZONDESCR
                FROM SSEAZON";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			// Appended after the base list. The id is not added.
			Properties.NormalizeColumns.Add("HESEAZONDESCR");
		}
	}
}
