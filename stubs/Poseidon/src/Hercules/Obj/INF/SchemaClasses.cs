// Stands in for the Hercules ERP's schema classes that the add-in names only by typeof (the
// SchemaClass of its entity links), and the charge method type that one file aliases.
namespace Hercules.Obj.INF.DataObjects
{
	public class BankNotesStockTaking { }
	public class Barcodes { }
	public class CompositionSpecs { }
	public class Contacts { }
	public class CustStockTaking { }
	public class ItemAlterCodes { }
	public class ItemLotNumStockTaking { }
	public class ItemSerialNums { }
	public class ItemSerialNumStockTaking { }
	public class ItemSizes { }
	public class ItemStockTaking { }
	public class ItemSzClrStockTaking { }
	public class LotNumbers { }
	public class PriceListPrices { }
	public class Pricelists { }
	public class SalesPriceListDates { }
	public class SuppStockTaking { }

	public class Charges
	{
		public class paceChargeIINF
		{
			public enum ChargeMethodType
			{
				None
			}
		}
	}
}

namespace Hercules.Obj.STH.DataObjects.StockTurnOver.LinesActions
{
	public class heLineActionDataObject
	{
		public enum heLineActionDataTypeEnum
		{
			None
		}
	}
}
