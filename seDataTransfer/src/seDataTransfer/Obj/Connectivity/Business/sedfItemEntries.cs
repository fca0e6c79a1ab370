/*
 * Builds opening stock entries per warehouse, item and lot from the inventory movements of the
 * period before @dateTo, each with a cost price, for import into Hercules.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfItemEntries))]
    public class sedfItemEntries : sedfItemEntriesBase
    {
        protected override string GetStatement()
        {
            // The dts subquery finds the type 2 period p containing @dateTo and returns the type 2
            // period p2 that contains the day before p starts. If p starts on 1 March, p2 is the
            // period holding the last day of February, and only movements dated in p2 count. Three
            // branches add up quantities. The first is the origin warehouse signed by OrgnStck.
            // The second is the transfer destination IDWtrn signed by DstnStck. The third is
            // document types of period type 2 whose movement type has OrgnStck 0, with no sign
            // factor. Each quantity is scaled by QtyFct or Qty2Fct and GlbCff. Groups whose net
            // quantity is zero are dropped. Only own warehouses are kept, and only items in I_Item
            // or AI_Set. Lot-tracked products must carry a lot, and four product kinds are
            // excluded. The price comes from the cost set in AM_Use covering the period start, or
            // 0 when none is found.
            return @"select 
						@dateTo HEOFFICIALDATE, 
						'ΑΠΑ' HEDCSRID, 
						w.IDSite HECMBRID1, 
						a.IDWarh HECBWHID1, 
						a.IDItem HEITEMID, 
						a.idlot HELOTNID, 
						a.qty HEAQTY, 
						a.qty2 HEBQTY, 
						isnull(dbo.I_MmCost$GetItemPrice(u.IDCost, a.IDItem, a.IDWarh, a.DtTo), 0) HEPRICE
					from(
						select 
							a.IDWarh, 
							a.IDItem, 
							a.idlot, 
							a.DtFrom, 
							a.DtTo, 
							sum(a.qty) qty, 
							sum(a.qty2) qty2
						from(
							select 
								a.IDWarh, 
								a.IDItem, 
								a.Qty * b.OrgnStck * b.QtyFct * am.GlbCff Qty,
								a.Qtx * b.OrgnStck * b.Qty2Fct * am.GlbCff Qty2,
								a.idlot, 
								dts.DtFrom, 
								dts.DtTo
							from I_Mv a
							join I_MvTp b on a.IDMvTp = b.IDMvTp
							join am_base am on a.IDDoc = am.IDDoc
							join(
								select 
									p2.DtFrom, 
									p2.DtTo
								from I_Prd p, I_Prd p2
								where
									@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
							) dts on 1 = 1
							where 
								am.dt between dts.DtFrom and dts.DtTo
						
							union all

							select 
								a.IDWtrn,
								a.IDItem,
								a.Qty * b.DstnStck * b.QtyFct * am.GlbCff Qty,
								a.Qtx * b.DstnStck * b.Qty2Fct * am.GlbCff Qty2,
								a.idlot, 
								dts.DtFrom, 
								dts.DtTo
							from I_Mv a
							join I_MvTp b on a.IDMvTp = b.IDMvTp
							join am_base am on a.IDDoc = am.IDDoc
							join(
								select 
									p2.DtFrom, 
									p2.DtTo
								from I_Prd p, I_Prd p2
								where
									@dateTo between p.DtFrom and p.DtTo
									and p.PrdTp = 2
									and p2.PrdTp = 2
									and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
							) dts on 1 = 1
						where 
							a.IDWtrn is not null
							and am.dt between dts.DtFrom and dts.DtTo

						union ALL 

						select 
							a.IDWarh, 
							a.IDItem, 
							a.Qty * b.QtyFct * am.GlbCff Qty,
							a.Qtx * b.Qty2Fct * am.GlbCff Qty2,
							a.idlot, 
							dts.DtFrom, 
							dts.DtTo
						from I_Mv a
						join I_MvTp b on a.IDMvTp = b.IDMvTp
						join am_base am on a.IDDoc = am.IDDoc
						join am_dctp dc on dc.iddctp = am.iddctp
						join(
							select 
								p2.DtFrom, 
								p2.DtTo
							from I_Prd p, I_Prd p2
							where 
								@dateTo between p.DtFrom and p.DtTo
								and p.PrdTp = 2
								and p2.PrdTp = 2
								and dateadd(d,-1,p.DtFrom) between p2.DtFrom and p2.DtTo
						) dts on 1 = 1
					where 
						am.dt between dts.DtFrom and dts.DtTo
						and b.OrgnStck = 0
						and dc.PrdTp = 2
					) a
					group by a.IDWarh, a.IDItem, a.idlot, a.DtFrom, a.DtTo
					having sum(a.qty) != 0
				) a
				join I_Warh w on a.IDWarh = w.IDWarh
				join AI_Prdct p on a.IDItem = p.IDPrdct
				join AM_Use u on a.DtFrom between u.DtFrom and u.DtTo
				where
					w.ours = 1
					and exists (select 1 from I_Item i where a.IDItem = i.IDItem union all select 1 from AI_Set s where a.IDItem = s.IDPrdct)
					and ((p.LotCls != 0 and a.IDLot is not null) or p.LotCls = 0)
					and p.PrdctKind not in (11, 0, 9, 13)
";
        }
    }
}
