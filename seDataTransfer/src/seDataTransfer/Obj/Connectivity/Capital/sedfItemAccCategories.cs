/*
 * Reads every SGLGROUP row as an id, a description and four code columns. It resets two mapping
 * properties after base initialization and marks every selected column except the id for
 * normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfItemAccCategories")]
	public class sedfItemAccCategories : seDataTransfer.Obj.Connectivity.Entities.sedfItemAccCategoriesBase
	{

		public override void Init()
		{
			base.Init();
			// Applied after base.Init so that ResolveDifferences 0 and a null MapMode replace the
			// base values.
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT
                 sGlPos AS HEKEFID
                ,sGlGrDescr AS HEDESCR
                ,sGlDbCode AS HEGLFPABUYCODE
                ,sGlCrCode AS HEGLFPASELCODE
                ,sGlImCode AS HEGLINCODE
                ,sGlExCode AS HEGLOUTCODE
                FROM SGLGROUP";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEDESCR");
			Properties.NormalizeColumns.Add("HEGLFPABUYCODE");
			Properties.NormalizeColumns.Add("HEGLFPASELCODE");
			Properties.NormalizeColumns.Add("HEGLINCODE");
			Properties.NormalizeColumns.Add("HEGLOUTCODE");
		}
	}
}
