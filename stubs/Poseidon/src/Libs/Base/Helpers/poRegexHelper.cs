// Stands in for Poseidon's regex helpers: the patterns the forms build their edit masks from.
using System;
using System.Linq;

namespace Poseidon.Libs.Base.Helpers
{
	public static class poRegexHelper
	{
		/// <summary>A pattern matching the whole numbers from min to max.</summary>
		public static string Range(int min, int max)
		{
			return "(" + string.Join("|", Enumerable.Range(min, Math.Max(0, max - min + 1)).Reverse()) + ")";
		}
	}
}
