/*
 * Reads every VAT row as a VAT class. FpaCode is selected twice, as FPACODE and as HENAME. Init
 * clears the map mode after base initialization. No columns are added for normalization beyond the
 * base list.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfVatClasses")]
	public class sedfVatClasses : seDataTransfer.Obj.Connectivity.Entities.sedfVatClassesBase
	{


		public override void Init()
		{
			base.Init();
			// Set after base.Init so the null map mode overrides the base value.
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT 
                     FpaId AS HEKEFID
                    ,FpaCode AS FPACODE
                    ,FpaCode AS HENAME
                    ,FpaData AS HEFPAPERC
                    ,FpaFiler AS HESPECIALFPA1
                    ,FpaFile AS HESPECIALFPA2
                    FROM VAT";
		}
	}
}
