/*
 * Supplies sedfPriceListPricesBase with the statement that reads price list item amounts, one row
 * per matching SBP_Item row, under HE-prefixed column aliases.
 */
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfPriceListPrices")]
	public class sedfPriceListPrices : sedfPriceListPricesBase
	{
		protected override string GetStatement()
		{
			// Amnt goes to HEPRICE when the list has no IDTZon and to HERETAILPRICE otherwise, and
			// the other column is left NULL. Items join on both IDList and DtFrom, which ties each
			// amount to its dated list row. A date row whose coin is missing from F_Coin is
			// dropped by the inner join.
			return @"select 
						ldt.IDList HEPRICELISTSID, 
						ldt.IDCoin HECOINID, 
						ldt.DtFrom HEFROMDATE, 
						ldt.DtTo HETODATE, 
						sbpi.IDprdct HEITEMID,
						case 
							when l.IDTZon is null then sbpi.Amnt 
							else null 
						end HEPRICE,
						case 
							when l.IDTZon is not null then sbpi.Amnt 
							else null 
						end HERETAILPRICE
						from SBP_LstDt ldt
						join F_Coin cn 
							on ldt.IDCoin = cn.IDCoin
						join SBP_List l 
							on ldt.IDList = l.IDList
						join SBP_Item sbpi 
							on ldt.IDList = sbpi.IDList 
							and ldt.DtFrom = sbpi.DtFrom
";
		}
	}
}
