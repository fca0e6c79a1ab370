/*
 * Reads every COUNTRY row as an id, a code, a name and the CountEok value. It resets two mapping
 * properties after base initialization and marks code and name for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCountries")]
	public class sedfCountries : seDataTransfer.Obj.Connectivity.Entities.sedfCountriesBase
	{


		public override void Init()
		{
			base.Init();
			// Both assignments follow base.Init so they replace its values: ResolveDifferences
			// becomes 0 and MapMode becomes null.
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			return @"SELECT
                     COUNTRY.CountryId    AS HECOUNTRYID
                    ,COUNTRY.CountryCo  AS HECOUNTRYCODE
                    ,COUNTRY.CountName AS HECOUNTNAME
                    ,COUNTRY.CountEok AS HECOUNTRYISO
                    FROM COUNTRY";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			// Only code and name are added. The id and HECOUNTRYISO are not.
			Properties.NormalizeColumns.Add("HECOUNTRYCODE");
			Properties.NormalizeColumns.Add("HECOUNTNAME");
		}
	}
}
