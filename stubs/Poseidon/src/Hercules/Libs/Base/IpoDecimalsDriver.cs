// Stands in for the Hercules ERP's decimals driver (service IpoDecimalsDriver): the decimals a
// decimals string names, e.g. "@C:P:CurrID" (prices) or "@C:V:CurrID" (values) of a currency,
// read from HECURRENCIES.
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;

namespace Hercules.Libs.Base
{
	public interface IpoDecimalsDriver
	{
		/// <summary>The decimals of the currency currencyID that decimals names; null when it has none.</summary>
		int? GetDecimalsFromString(string decimals, string currencyID);
	}

	public class heDecimalsDriver : IpoDecimalsDriver
	{
		private readonly IpoAppContext appContext;

		public heDecimalsDriver(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		public int? GetDecimalsFromString(string decimals, string currencyID)
		{
			string column = decimals.Split(':')[1] == "P" ? "HEPRICEDECS" : "HEVALUEDECS";
			var args = new poDbCommandArgs();
			object value = appContext.Db.ExecuteScalar("SELECT " + column + " FROM HECURRENCIES WHERE HEID = " + args.AddValue(currencyID), args);
			return poSys.IsNull(value) ? (int?)null : poSys.ConvToInt32OrZero(value);
		}
	}
}
