// Stands in for Poseidon's system parameters (IpoAppContext.SystemParams): the browser settings,
// read from POSYS (POKEY = the parameter's name, POVALINT = its value).
using Poseidon.Libs.Db;

namespace Poseidon.Libs.Base
{
	public class poSystemParams
	{
		private readonly poDb db;

		public poSystemParams(poDb db)
		{
			this.db = db;
		}

		/// <summary>The number of records a browser loads at a time.</summary>
		public int MaxBrowserRecords => Read("Max Browser Records");
		/// <summary>1 when browsers load all records at once.</summary>
		public int BrowserShowAllRercs => Read("Browser Show All Records");

		private int Read(string key)
		{
			var args = new SqlOM.poDbCommandArgs();
			return poSys.ConvToInt32OrZero(db.ExecuteScalar("SELECT POVALINT FROM POSYS WHERE POKEY = " + args.AddValue(key), args));
		}
	}
}
