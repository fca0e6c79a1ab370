// Stands in for Poseidon's poSys (the framework's static helpers): the null tests, conversions,
// GUIDs, directories and threading that the engine (seDataTransfer) calls.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Poseidon.Libs.Base
{
	public static partial class poSys
	{
		/// <summary>True when the code runs in the host (not in a designer).</summary>
		public static bool RunTime => true;

		public static string ConvertToStringOrEmpty(object value) => ConvertToStringOrNull(value) ?? string.Empty;

		private static long sequence = DateTime.UtcNow.Ticks;

		public static bool IsNull(object value)
		{
			return value == null || value is DBNull;
		}

		public static int ConvToInt32OrZero(object value)
		{
			int result;
			return IsNull(value) ? 0 : value is IConvertible && !(value is string) ? Convert.ToInt32(value, CultureInfo.InvariantCulture)
				: int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		public static decimal ConvToDecimalOrZero(object value)
		{
			decimal result;
			return IsNull(value) ? 0m : value is IConvertible && !(value is string) ? Convert.ToDecimal(value, CultureInfo.InvariantCulture)
				: decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0m;
		}

		public static DateTime ConvertToDateOrMinVal(object value)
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

		public static byte[] Serialize(object obj) => Serialize(obj, false);
		public static T Deserialize<T>(byte[] data) => Deserialize<T>(data, false);

		/// <summary>Swallows an exception the caller chose to ignore (written to the trace).</summary>
		public static void SilentException(Exception ex)
		{
			System.Diagnostics.Trace.WriteLine(ex);
		}

		/// <summary>The folder of that kind under the program's folder, created if missing.</summary>
		public static string GetDirectoryAndCreate(poSysDirectoryType kind)
		{
			string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, kind.ToString());
			Directory.CreateDirectory(directory);
			return directory;
		}

		/// <summary>Runs action(state) on a worker thread and waits for it; its exception is rethrown here.</summary>
		public static void ThreadExecuteAndWait(Action<object> action, object state)
		{
			Exception error = null;
			var thread = new Thread(() =>
			{
				try
				{
					action(state);
				}
				catch (Exception ex)
				{
					error = ex;
				}
			});
			thread.Start();
			thread.Join();
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
		}
	}
}
