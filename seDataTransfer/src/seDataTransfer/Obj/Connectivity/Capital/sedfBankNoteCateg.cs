/*
 * Reads note kinds from the source database for migration, keeping only the kinds that at least
 * one nemast row uses. Init replaces the connection options and clears the map mode, and two text
 * columns are added for normalization.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfBankNoteCateg")]
	public class sedfBankNoteCateg : seDataTransfer.Obj.Connectivity.Entities.sedfBankNoteCategBase
	{

		public override void Init()
		{
			base.Init();
			// Runs after base.Init, so this options object and the null map mode replace whatever
			// the base assigned.
			Db = new sedfCapitalOptions();
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			// CASHTYPE 1 and 2 become fixed Greek labels cast to varchar(10), and any other value
			// gives NULL. The inner join on the DISTINCT nemKind list drops unused kinds without
			// repeating used ones.
			return @"select
                 NEMKINDSID  AS HENEMKINDID
                , DATA  AS HENAME
                ,Cast(CASE CASHTYPE
                   WHEN 1 THEN 'Εισπρακτέο'
                   WHEN 2 THEN 'Πληρωτέο  '
                END  as varchar(10) COLLATE ANSI) AS HECASHTYPEDESCR
                FROM NEMKINDS
				INNER JOIN (SELECT DISTINCT
					nemast.nemKind
				FROM nemast) nm
					ON nemkinds.NemKindsId = nm.nemKind
				ORDER BY cashtype";
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			this.Properties.NormalizeColumns.Add("HENAME");
			this.Properties.NormalizeColumns.Add("HECASHTYPEDESCR");
		}
	}
}
