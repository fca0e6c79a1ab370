// Stands in for the conversions and helpers behind Poseidon's poSys (null tests, conversions,
// sequential GUIDs); poSys's members of the same names call these.
using System;
using System.Globalization;
using System.Threading;

namespace Poseidon.Libs.Base
{
	public static class poConvert
	{
		private static long sequence = DateTime.UtcNow.Ticks;

		public static bool IsNull(object value)
		{
			return value == null || value is DBNull;
		}

		public static int ToInt32OrZero(object value)
		{
			int result;
			return IsNull(value) ? 0 : value is IConvertible && !(value is string) ? Convert.ToInt32(value, CultureInfo.InvariantCulture)
				: int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		public static decimal ToDecimalOrZero(object value)
		{
			decimal result;
			return IsNull(value) ? 0m : value is IConvertible && !(value is string) ? Convert.ToDecimal(value, CultureInfo.InvariantCulture)
				: decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0m;
		}

		public static DateTime ToDateOrMinVal(object value)
		{
			DateTime result;
			return IsNull(value) ? DateTime.MinValue : value is DateTime ? (DateTime)value
				: DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
		}

		/// <summary>A new GUID (upper-case text, 36 characters) whose leading part grows with each call, so keys sort in creation order.</summary>
		public static string SequentialGuid()
		{
			byte[] random = Guid.NewGuid().ToByteArray();
			byte[] counter = BitConverter.GetBytes(Interlocked.Increment(ref sequence));
			Array.Reverse(counter);
			Array.Copy(counter, 2, random, 0, 6);
			return new Guid(((uint)(random[0] << 24 | random[1] << 16 | random[2] << 8 | random[3])), (ushort)(random[4] << 8 | random[5]), (ushort)(random[6] << 8 | random[7]),
				random[8], random[9], random[10], random[11], random[12], random[13], random[14], random[15]).ToString("D").ToUpperInvariant();
		}
	}
}
