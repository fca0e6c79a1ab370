/*
 * Supplies the statement that reads each dated SBP_LstDt row of a price list with its coin and
 * validity range.
 */
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfSalesPriceListDates")]
	public class sedfSalesPriceListDates : sedfSalesPriceListDatesBase
	{
		protected override string GetStatement()
		{
			// The inner joins drop date rows without a matching coin or list. HENAME joins the
			// list and coin descriptions with ' / ', and HEDOMAIN is fixed at 0.
			return @"Select 
						ldt.IDList HEPRICELISTSID,
						ldt.IDCoin HECOINID,
						ldt.DtFrom HEFROMDATE,
						ldt.DtTo HETODATE,
						l.DSCR + ' / ' + cn.Dscr HENAME,
						0 HEDOMAIN
						from SBP_LstDt ldt
						join F_Coin cn on ldt.IDCoin = cn.IDCoin
						join SBP_List l on ldt.IDList = l.IDList";
		}
	}
}
