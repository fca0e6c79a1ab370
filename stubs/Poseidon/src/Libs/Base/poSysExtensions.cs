// Stands in for Poseidon's extension helpers on values.
using System.Linq;

namespace Poseidon.Libs.Base
{
	public static class poSysExtensions
	{
		/// <summary>Whether value is one of values.</summary>
		public static bool In<T>(this T value, params T[] values)
		{
			return values.Contains(value);
		}

		public static bool IsNull(this object value) => poSys.IsNull(value);

		public static string ConvertToStringOrNull(this object value) => poSys.ConvertToStringOrNull(value);
	}
}
