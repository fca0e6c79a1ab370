/*
 * Builds a T-SQL statement that gives one balance row per supplier branch as of @dateTo, in the
 * same shape as the customer version but reading FP_Mm movements and FP_Prd periods keyed by
 * IDSplr. The period lookup finds the PrdTp 2 period that contains the day before the @dateTo
 * period starts, and sums debits and credits over that range. Negative nets come out as absolute
 * values under the first label, and positive nets come out unchanged under the second. Each row is
 * converted with the latest F_DtCPr rate dated on or before @dateTo, or 1.0 if there is none.
 */
using System.Data.SqlTypes;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
  /// <summary>
  /// Only GetStatement is overridden; the rest comes from sedfSuppOthDocEntriesBase.
  /// </summary>
  [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfSuppOthDocEntries))]
  public class sedfSuppOthDocEntries : sedfSuppOthDocEntriesBase
  {
    protected override string GetStatement()
    {
      // Branches with a zero net meet neither HAVING condition and are left out. Example: Deb 500
      // and Cre 200 net to +300, so the second branch emits 300, and at rate 1.5 HEEVALUE is 450.
      // The UNION cannot merge rows across the two branches, because their HEDESCR labels differ.
      // If @dateTo falls outside every PrdTp 2 period, dts is empty and no rows are returned.
      return $@"SELECT
						@dateTo HEOFFICIALDATE, 'ΑΠΠΡ' HEDESCR, mv.IDSplr HESUPPLIERID, adds.IDCoin HECURRENCYID, mv.IDAdds HESUPPLIERBRANCHID, 1 HELINETYPE, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) HEBVALUE, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) HETVALUE, isnull(fdt.FixVal, 1.0) HEEXRATEENTITY, abs(sum(isnull(mv.deb, 0) - isnull(mv.cre, 0))) * isnull(fdt.FixVal, 1.0) HEEVALUE
						from
							(
							SELECT a.IDSplr, a.IDAdds, sum(a.Deb) Deb, sum(a.Cre) Cre
							FROM FP_Mm a
							join APA_ADDS adds on a.IDSplr = adds.IDParty and a.IDAdds = adds.IDAdds
							join
								(
								select p2.DtFrom, p2.DtTo
								from FP_Prd p, FP_Prd p2
								where
								@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
								) dts on 1 = 1
							where
							a.dt between dts.DtFrom and dts.DtTo
							and a.prdtp in (0, 2)
							group by a.IDSplr, a.IDAdds
							) mv
						join APA_ADDS adds on mv.IDSplr = adds.IDParty and mv.IDAdds = adds.IDADDS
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
						group by mv.IDSplr, adds.IDCoin, mv.IDAdds, isnull(fdt.FixVal, 1.0)
						having sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) < 0
						union
						select @dateTo HEOFFICIALDATE, 'ΑΧΠΡ' HEDESCR, mv.IDSplr HESUPPLIERID, adds.IDCoin HECURRENCYID, mv.IDAdds HESUPPLIERBRANCHID, 1 HELINETYPE, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) HEBVALUE, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) HETVALUE, isnull(fdt.FixVal, 1.0) HEEXRATEENTITY, sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) * isnull(fdt.FixVal, 1.0) HEEVALUE
						from
							(
							SELECT a.IDSplr, a.IDAdds, sum(a.Deb) Deb, sum(a.Cre) Cre
							FROM FP_Mm a
							join APA_ADDS adds on a.IDSplr = adds.IDParty and a.IDAdds = adds.IDAdds
							join
								(
								select p2.DtFrom, p2.DtTo
								from FP_Prd p, FP_Prd p2
								where
								@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
								) dts on 1 = 1
							where
							a.dt between dts.DtFrom and dts.DtTo
							and a.prdtp in (0, 2)
							group by a.IDSplr, a.IDAdds
							) mv
						join APA_ADDS adds on mv.IDSplr = adds.IDParty and mv.IDAdds = adds.IDADDS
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
						group by mv.IDSplr, adds.IDCoin, mv.IDAdds, isnull(fdt.FixVal, 1.0)
						having sum(isnull(mv.deb, 0) - isnull(mv.cre, 0)) > 0";
    }
  }
}
