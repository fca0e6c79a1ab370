/*
 * Supplies the statement that lists price lists, one row per distinct pair of list and coin found
 * in SBP_LstDt.
 */
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfPricelists")]
	public class sedfPricelists : sedfPricelistsBase
	{
		protected override string GetStatement()
		{
			// A list used with two coins gives two rows. Each row's code and name get the coin's
			// ShCut and Dscr appended after ' / ', and HEDOMAIN is always 0.
			return @"SELECT 
						lst.IDList HEKEFID,
						lstDt.IDCoin HECOINID,
						lst.cd + ' / ' + cn.ShCut HECODE, 
						lst.DSCR + ' / ' + cn.Dscr HENAME,
						0 HEDOMAIN
						from SBP_List lst
						join (
							select ldt.IDList, ldt.IDCoin
							from SBP_LstDt ldt
							group by ldt.IDList, ldt.IDCoin
						) lstDt on lst.IDList = lstDt.IDList
						join F_Coin cn on lstDt.IDCoin = cn.IDCoin
						";
		}
	}
}
