/*
 * Selects the sales document series to migrate: TRNUMS rows with TRNFILE 1 whose kind is a
 * SALESDESC entry used by at least one VMAST1 or VMAST2 document. Rows are ordered by code, and
 * the branch name falls back to a fixed literal when SUBSIDS has no matching row.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSalesDocSeries")]
	public class sedfSalesDocSeries : Entities.sedfSalesDocSeriesBase
	{
		public override void Init()
		{
			base.Init();
			// Set after base.Init(), so the null replaces whatever MapMode the base setup left.
			Properties.MapMode = null;
		}
		protected override string GetStatement()
		{
			// STORTRNDESC is inner-joined here and STFLAGS is tested without COALESCE, so a series
			// whose kind has no STORTRNDESC row is dropped. Rows whose flag character 23 is '1'
			// are also excluded.
			return @"SELECT
							TRNUMS.trnFileId AS HEDOCSERIESID,
							TRNUMS.trnCode AS HECODE,
							TRNUMS.trnDescr AS HEDESCR,
							TRNUMS.tnDesc2 AS HEDESCR2,
							TRNUMS.trnSubsId AS HECOMPBRANCHID,
							COALESCE(SUBSIDS.SUBNAME, 'Εδρα') AS HECOMPBRANCHDESCR,
							TRNUMS.trnKind AS HETRNKIND,
							TRNUMS.trnPlace AS HESTOREID,
							TRNUMS.tnCancelCode AS HECANCELDOCCODE
						FROM TRNUMS
						INNER JOIN SALESDESC
							ON TRNUMS.trnKind = SALESDESC.SALDFILEID
						INNER JOIN (SELECT DISTINCT
							sdTranskind AS transkind
						FROM VMAST1 UNION SELECT
							soTranskind AS transkind
						FROM VMAST2) SALMV
							ON (SALESDESC.SALDFILEID = SALMV.TRANSKIND)
						INNER JOIN STORTRNDESC
							ON (SALESDESC.SALdSKIND = STORTRNDESC.STRNO)
						LEFT JOIN SUBSIDS
							ON (TRNUMS.trnSubsId = SUBSIDS.SUBFILEIDNO)
						WHERE TRNUMS.TRNFILE = 1
						AND SUBSTRING(STORTRNDESC.STFLAGS, 23, 1) <> '1'
						ORDER BY TRNCODE";
		}

		protected override void SetNormalizedColumns()
		{
			// Runs the base list first and then appends; each added name must match an alias in
			// GetStatement, such as HECANCELDOCCODE from tnCancelCode.
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HECODE");
			Properties.NormalizeColumns.Add("HEDESCR");
			Properties.NormalizeColumns.Add("HEDESCR2");
			Properties.NormalizeColumns.Add("HECOMPBRANCHDESCR");
			Properties.NormalizeColumns.Add("HECANCELDOCCODE");
		}
	}
}
