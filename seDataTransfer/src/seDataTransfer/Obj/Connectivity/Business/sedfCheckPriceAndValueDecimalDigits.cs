/*
 * Compares the decimal formats stored for the company's IDCoin1 coin, and for the coin of the
 * AM_Use period covering @dateTo, against four expected values passed as parameters. It returns a
 * row, reported as a Warning, when any of the four differs. SetColumnCaptions is called from Init
 * and attaches display captions to the four returned columns.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfCheckPriceAndValueDecimalDigits")]
	public class sedfCheckPriceAndValueDecimalDigits : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Warning;
			Properties.EntityErrorMessage = seResources.sChkMsg0010;
			Properties.Description = "Checking Price and Value Decimal Digits";
			Properties.ExecOrder = 9;
			Properties.Name = "Checking Price and Value Decimal Digits";
			SetColumnCaptions();
		}

		protected override string GetStatement()
		{
			// Value formats come from F_Coin.Fmt, and price formats from F_CoinFmt rows with dmn
			// 'unitprice'. A missing format falls back to 3, and so does a missing period for
			// @dateTo, through the left joins. Every 'n' is stripped before comparing, so a stored
			// n2 matches a parameter of 2. Only company IDComp 1 is read, and without that company
			// row the query returns nothing.
			return @"
select *
from
(
select
     isnull(cmpCn.Fmt, 3) Cmp_ValDecs,
     isnull(cmpCnFmt.Fmt, 3) Cmp_PriceDecs,
     isnull(useCn.Fmt, 3) Fsyr_ValDecs,
     isnull(useCnFmt.Fmt, 3) Fsyr_PriceDecs
from F_Coin cmpCn
join F_Company cmp on cmp.IDCoin1 = cmpCn.IDCoin and cmp.IDComp = 1
left join F_CoinFmt cmpCnFmt on cmpCn.IDCoin = cmpCnFmt.IDCoin and cmpCnFmt.dmn = 'unitprice'
left join AM_Use us on @dateTo between us.DtFrom and us.DtTo
left join F_Coin useCn on us.IDCoin = useCn.IDCoin
left join F_CoinFmt useCnFmt on useCn.IDCoin = useCnFmt.IDCoin and useCnFmt.dmn = 'unitprice'
) t
where (replace(t.Cmp_ValDecs, 'n', '') <> @Cmp_ValDecs 
or replace(t.Cmp_PriceDecs, 'n', '') <> @Cmp_PriceDecs 
or replace(t.Fsyr_ValDecs, 'n', '')  <> @Fsyr_ValDecs 
or replace(t.Fsyr_PriceDecs, 'n', '')  <> @Fsyr_PriceDecs)
";
		}

		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
			columnCaptions.Add("Cmp_ValDecs", seCaptions.sCompanyValuesDecimals);
			columnCaptions.Add("Cmp_PriceDecs", seCaptions.sCompanyPricesDecimals);
			columnCaptions.Add("Fsyr_ValDecs", seCaptions.sFiscalYearValuesDecimals);
			columnCaptions.Add("Fsyr_PriceDecs", seCaptions.sFiscalYearPricesDecimals);
			// The keys are exactly the four column aliases produced by GetStatement.
			Properties.Captions = columnCaptions;
		}
	}
}
