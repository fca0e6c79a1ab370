/*
 * Reads every STOCKUNIT row as a measurement unit with an id, a code and a name. It resets two
 * mapping properties after base initialization and marks code and name for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfStockUnit")]
	public class sedfStockUnit : seDataTransfer.Obj.Connectivity.Entities.sedfStockUnitBase
	{

		public override void Init()
		{
			base.Init();
			// Follows base.Init so ResolveDifferences 0 and a null MapMode replace the base
			// values.
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT 
                 sunFileId AS HEMESUNITID
                ,sunCodE AS HEMESUNITCODE
                ,sunDescr  AS HEMESUNITNAME
                FROM STOCKUNIT";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HEMESUNITCODE");
			Properties.NormalizeColumns.Add("HEMESUNITNAME");
		}
	}
}
