/*
 * Reads every SENDMODES row as a delivery mode with its name, csmGCode, discount and intrastat
 * columns. It resets two mapping properties after base initialization and marks only the name for
 * normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSendModes")]
	public class sedfSendModes : seDataTransfer.Obj.Connectivity.Entities.sedfSendModesBase
	{

		public override void Init()
		{
			base.Init();
			// Placed after base.Init so these values replace whatever the base set.
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"Select 
                  delivMode AS HEDELIVID
                , csmDescr as HEDELIVNAME
                , csmGCode AS HEGLCODE
                , csmDisc AS HEDISCOUNT
                , csmTotal AS HEISTOTLADISC
                , csmSendIntr  AS HEINTRASTAT
                From SENDMODES";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEDELIVNAME");
		}
	}
}
