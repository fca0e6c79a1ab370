/*
 * Reads warehouses from STOCKSPACE and attaches the branch whose SubSpace points at each
 * warehouse, falling back to branch 0 and a fixed Greek label.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfStockSpace")]
	public class sedfStockSpace : seDataTransfer.Obj.Connectivity.Entities.sedfStockSpaceBase
	{

		protected override string GetStatement()
		{
			// This is a left join, so warehouses no branch points at still appear, with
			// HECOMPANYBRANCHID 0. A NULL SubSpace is coalesced to 0 and so matches only warehouse
			// 0. A warehouse named by two branches yields two rows.
			return @"SELECT
							SpaFileIdNo AS HEWAREHOUSEID,
							COALESCE(SUBS.SubFileIdNo, 0) AS HECOMPANYBRANCHID,
							SpaceName AS HENAME,
							COALESCE(SUBS.COMPBRANCHNAME, 'Έδρα') AS HECOMPBRANCHNAME
						FROM STOCKSPACE
						LEFT JOIN (SELECT
							SUBSIDS.SubFileIdNo,
							COALESCE(SUBSIDS.SubSpace, 0) AS COMPWAREHOUSEID,
							SUBSIDS.SUBNAME AS COMPBRANCHNAME
						FROM SUBSIDS) AS SUBS
							ON STOCKSPACE.SpaFileIdNo = SUBS.COMPWAREHOUSEID";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HENAME");
			Properties.NormalizeColumns.Add("COMPBRANCHNAME");
		}
	}
}
