/*
 * Reads the VAT-exemption laws that the source data actually references, preceded by one fixed
 * placeholder row. If the NOFPALAWS table is absent, it returns an empty-valued row instead.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfVatExceptions")]
	public class sedfNoVatLaws : seDataTransfer.Obj.Connectivity.Entities.sedfNoVatLawsBase
	{

		public override void Init()
		{
			base.Init();
			Properties.ResolveDifferences = 0;
			Properties.MapMode = default(MappingMode?);
		}

		protected override string GetStatement()
		{
			// Row -1 with code '-1' is always emitted first. The seven-way UNION removes
			// duplicates, so a law used in several tables joins once, and a law used nowhere is
			// left out.
			string returnValue =
				@"select -1 HENOFPAID , '-1'  AS HENOFPACODE , 'Αγνωστη Διάταξη απαλλαγής' AS HENOFPADESCR
                UNION ALL
                SELECT 
                    nflFileId    AS HENOFPAID
                , KF(nflCode)  AS HENOFPACODE
                , KF(nflDescr) AS HENOFPADESCR
                FROM NOFPALAWS
                INNER JOIN (
                select distinct cnofpaarticle  IDLAW from cmast
                union
                select distinct pnofpaarticle IDLAW from pmast
                UNION 
                select distinct SDNOFPALAWS IDLAW from VMAST1
                UNION
                select distinct SONOFPALAWS IDLAW from VMAST2
                UNION
                select distinct PDNOFPALAWS IDLAW from BMAST1
                UNION
                select distinct PONOFPALAWS IDLAW from BMAST2
                UNION
                select distinct MNOFPA IDLAW from MMAST
                ) NOLAWFROM ON NOFPALAWS.nflFileId = NOLAWFROM.IDLAW";

			// When NOFPALAWS is missing, a single row of typed NULLs still gives the result the
			// three expected column names and types.
			if (!Db.ExistsInDB("NOFPALAWS"))
			{
				returnValue =
					@"SELECT 
                    Cast(null as int) AS HENOFPAID
                    , Cast(null as varchar(6)) AS HENOFPACODE
                    , Cast(null as varchar(78)) AS HENOFPADESCR";
			}

			return returnValue;
		}

		protected override void SetNormalizedColumns()
		{
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HENOFPACODE");
			Properties.NormalizeColumns.Add("HENOFPADESCR");
		}
	}
}
