/*
 * Builds a T-SQL statement that gives one balance row per customer branch as of @dateTo, using
 * movements from the period just before the one that contains @dateTo. GetStatement returns the
 * text, and @dateTo is a SQL parameter that must be bound wherever the statement is run. Two UNION
 * branches split the debit-minus-credit totals by sign and give each side its own description
 * label. Each row is valued in its branch's currency and converted with the latest rate dated on
 * or before @dateTo.
 */
using System.Data.SqlTypes;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
  /// <summary>
  /// Only GetStatement is overridden here; everything else comes from sedfCustOthDocEntriesBase.
  /// </summary>
  [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfCustOthDocEntries))]
  public class sedfCustOthDocEntries : sedfCustOthDocEntriesBase
  {
    protected override string GetStatement()
    {
      // dts finds the PrdTp 2 period holding @dateTo, then the PrdTp 2 period holding the day
      // before that one starts, and only FR_Mm rows with prdtp 0 or 2 in that earlier range are
      // summed; if either period is missing, the result is empty. A currency with no F_DtCPr row
      // gets rate 1.0. Example: Deb 100 and Cre 250 net to -150, so the first branch emits 150,
      // and at rate 2 HEEVALUE is 300. A net of +150 goes to the second branch as is. A net of
      // zero fails both HAVING clauses and yields no row.
      return $@"SELECT
						@dateTo HEOFFICIALDATE, 'ΑΠΠΕ' HEDESCR, mv.IDCstmr HECUSTOMERID, adds.IDCoin HECURRENCYID, mv.IDAdds HECUSTOMERBRANCHID, 1 HELINETYPE, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) HEBVALUE, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) HETVALUE, isnull(fdt.FixVal, 1.0) HEEXRATEENTITY, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) * isnull(fdt.FixVal, 1.0) HEEVALUE
						from
							(
							SELECT a.IDCstmr, a.IDAdds, sum(a.Deb) Deb, sum(a.Cre) Cre
							FROM FR_Mm a
							join APA_ADDS adds on a.IDCstmr = adds.IDParty and a.IDAdds = adds.IDAdds
							join
								(
								select p2.DtFrom, p2.DtTo
								from FR_Prd p, FR_Prd p2
								where
								@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
								) dts on 1 = 1
							where
							a.dt between dts.DtFrom and dts.DtTo
							and a.prdtp in (0, 2)
							group by a.IDCstmr, a.IDAdds
							) mv
						join APA_ADDS adds on mv.IDCstmr = adds.IDParty and mv.IDAdds = adds.IDADDS
						left join (
							select b.IDCoin, b.FixVal
							from (
								select fdt.IDCoin, max(fdt.Dt) Dt
								from F_DtCPr fdt
								where
								fdt.Dt <= @dateTo
								group by fdt.IDCoin
							) a
							join (
								select fdt.IDCoin, fdt.Dt, fdt.FixVal
								from F_DtCPr fdt
								where
								fdt.Dt <= @dateTo
							) b on a.IDCoin = b.IDCoin and a.Dt = b.Dt
						) fdt on adds.IDCoin = fdt.IDCoin
						group by mv.IDCstmr, adds.IDCoin, mv.IDAdds, isnull(fdt.FixVal, 1.0)
						having sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) < 0
						union
						select @dateTo HEOFFICIALDATE, 'ΑΧΠΕ' HEDESCR, mv.IDCstmr HECUSTOMERID, adds.IDCoin HECURRENCYID, mv.IDAdds HECUSTOMERBRANCHID, 1 HELINETYPE, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) HEBVALUE, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) HETVALUE, isnull(fdt.FixVal, 1.0) HEEXRATEENTITY, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) * isnull(fdt.FixVal, 1.0) HEEVALUE
						from
							(
							SELECT a.IDCstmr, a.IDAdds, sum(a.Deb) Deb, sum(a.Cre) Cre
							FROM FR_Mm a
							join APA_ADDS adds on a.IDCstmr = adds.IDParty and a.IDAdds = adds.IDAdds
							join
								(
								select p2.DtFrom, p2.DtTo
								from FR_Prd p, FR_Prd p2
								where
								@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
								) dts on 1 = 1
							where
							a.dt between dts.DtFrom and dts.DtTo
							and a.prdtp in (0, 2)
							group by a.IDCstmr, a.IDAdds
							) mv
						join APA_ADDS adds on mv.IDCstmr = adds.IDParty and mv.IDAdds = adds.IDADDS
						left join (
							select b.IDCoin, b.FixVal
							from (
								select fdt.IDCoin, max(fdt.Dt) Dt
								from F_DtCPr fdt
								where
								fdt.Dt <= @dateTo
								group by fdt.IDCoin
							) a
							join (
								select fdt.IDCoin, fdt.Dt, fdt.FixVal
								from F_DtCPr fdt
								where
								fdt.Dt <= @dateTo
							) b on a.IDCoin = b.IDCoin and a.Dt = b.Dt
						) fdt on adds.IDCoin = fdt.IDCoin
						group by mv.IDCstmr, adds.IDCoin, mv.IDAdds, isnull(fdt.FixVal, 1.0)
						having sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) > 0";
    }
  }
}
