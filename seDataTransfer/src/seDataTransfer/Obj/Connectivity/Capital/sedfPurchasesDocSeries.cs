/*
 * Selects the purchase document series to migrate: TRNUMS rows with TRNFILE 2 whose kind is a
 * PURCHDESC entry used by at least one BMAST1 or BMAST2 document. Branch names come from SUBSIDS,
 * and series are filtered out by two STORTRNDESC flag characters. Init clears MapMode, and
 * SetNormalizedColumns extends the base list with the code and description columns.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
	[sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfPurchasesDocSeries")]
	public class sedfPurchasesDocSeries : Entities.sedfPurchasesDocSeriesBase
	{
		public override void Init()
		{
			base.Init();
			// The null is set after base.Init(), so it replaces any MapMode value the base setup
			// assigned.
			Properties.MapMode = null;
		}
		protected override string GetStatement()
		{
			// The SALMV subquery limits series to kinds used by some document; a kind found only
			// in BMAST2 still qualifies. The flag tests use COALESCE, so a series whose kind has
			// no STORTRNDESC row is tested on an empty string and kept. A series is dropped when
			// character 23 or 33 of STFLAGS is '1'. The three HEPYLON columns are always empty
			// strings.
			return @"SELECT 
							TRNUMS.trnFileId AS HEDOCSERIESID,
							TRNUMS.trnCode AS HECODE,
							TRNUMS.trnDescr AS HEDESCR,
							TRNUMS.tnDesc2 AS HEDESCR2,
							TRNUMS.trnSubsId AS HECOMPBRANCHID,
							COALESCE(SUBSIDS.SUBNAME, 'Έδρα') AS HECOMPBRANCHDESCR,
							TRNUMS.trnKind AS HETRNKIND,
							TRNUMS.trnPlace AS HESTOREID,
							TRNUMS.tnCancelCode AS HECANCELDOCCODE,
							'' AS HEPYLONDOCSERIESID,
							'' AS HEPYLONDOCSERIESCODE,
							'' AS HEPYLONDOCSERIESNAME
							FROM TRNUMS 
							INNER JOIN PURCHDESC 
								ON TRNUMS.trnKind = PURCHDESC.PURFILEID
							INNER JOIN (SELECT DISTINCT 
								pdTranskind AS transkind 
							FROM BMAST1 
							UNION SELECT 
								poTranskind AS transkind 
							FROM BMAST2) SALMV 
								ON (PURCHDESC.PURFILEID = SALMV.TRANSKIND)
							LEFT JOIN STORTRNDESC 
								ON (PURCHDESC.PURdSKIND = STORTRNDESC.STRNO)
							LEFT JOIN SUBSIDS 
								ON (TRNUMS.trnSubsId = SUBSIDS.SUBFILEIDNO)
							WHERE TRNUMS.TRNFILE = 2 
							AND SUBSTRING(COALESCE(STORTRNDESC.STFLAGS, ''), 23, 1) <> '1' 
							AND SUBSTRING(COALESCE(STORTRNDESC.STFLAGS, ''), 33, 1) <> '1'
							ORDER BY TRNCODE";
		}

		protected override void SetNormalizedColumns()
		{
			// Runs the base list first and then appends; each name added must match an alias
			// produced by GetStatement.
			base.SetNormalizedColumns();
			Properties.NormalizeColumns.Add("HECODE");
			Properties.NormalizeColumns.Add("HEDESCR");
			Properties.NormalizeColumns.Add("HEDESCR2");
			Properties.NormalizeColumns.Add("HECOMPBRANCHDESCR");
			Properties.NormalizeColumns.Add("HECANCELDOCCODE");
		}
	}
}
