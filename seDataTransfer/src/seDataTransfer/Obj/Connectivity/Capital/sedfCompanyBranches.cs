/*
 * Reads every SUBSIDS row as a company branch with its name, its SubSpace value and four further
 * columns. Init clears the map mode, and all text columns except the id and HEWHAREHOUSECODE are
 * marked for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCompanyBranches")]
	public class sedfCompanyBranches : seDataTransfer.Obj.Connectivity.Entities.sedfCompanyBranchesBase
	{

		public override void Init()
		{
			base.Init();
			// Setting the nullable map mode to null after base.Init overrides any mode the base
			// chose.
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT
							SubFileIdNo AS HECOMPANYBRANCHESID,
							SubName AS HENAME,
							SubSpace AS HEWHAREHOUSECODE,
							SubRtlCustCode AS HEDEFCUSTCODE,
							SubsVDef1 AS HEDEFWHLSALESDOCSER,
							SubsRDef AS HEDEFRTLSALESDOCSER,
							SubsVDef2 AS HEDEFORDSALESDOCSER
						FROM SUBSIDS";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			// Five columns are appended after the base list. The id and HEWHAREHOUSECODE are left
			// off.
			Properties.NormalizeColumns.Add("HENAME");
			Properties.NormalizeColumns.Add("HEDEFCUSTCODE");
			Properties.NormalizeColumns.Add("HEDEFWHLSALESDOCSER");
			Properties.NormalizeColumns.Add("HEDEFRTLSALESDOCSER");
			Properties.NormalizeColumns.Add("HEDEFORDSALESDOCSER");
		}
	}
}
