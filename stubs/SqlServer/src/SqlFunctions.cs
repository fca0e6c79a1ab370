// Stands in for SQL Server's built-in functions and its case-insensitive collation, registered
// with SQLite: GETDATE, LEN, STUFF, CHARINDEX, YEAR/MONTH/DAY, STR, SPACE, ISNUMERIC, UPPER/LOWER
// and LIKE (Greek too), and T_LEFT/T_RIGHT, T_CONVERT, T_DATEADD/T_DATEDIFF, T_OBJNAME that
// TSqlRewrite writes. NOCASE is replaced by a Unicode-aware one (declare text columns COLLATE NOCASE).
// Dates are text 'yyyy-MM-dd HH:mm:ss[.fff]' (as stubs/data stores them), so they compare as text.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	internal static class SqlFunctions
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public static void Register()
		{
			foreach (Type t in typeof(SqlFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
				if (typeof(SqliteFunction).IsAssignableFrom(t)) SqliteFunction.RegisterFunction(t);
		}

		public static string FormatDate(DateTime d) => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);

		static readonly string[] DateFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
			"yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK" };

		public static bool TryDate(object v, out DateTime d)
		{
			d = default(DateTime);
			if (v is DateTime) { d = (DateTime)v; return true; }
			var s = v as string;
			return s != null && DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.None, out d);
		}

		static DateTime? Date(object v) { DateTime d; return TryDate(v, out d) ? d : (DateTime?)null; }
		static string Text(object v) => v == null || v is DBNull ? null : v is double ? ((double)v).ToString("R", Inv) : Convert.ToString(v, Inv);
		static bool Null(object v) => v == null || v is DBNull;

		[SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
		class NoCase : SqliteFunction
		{
			public override int Compare(string a, string b) => string.CompareOrdinal(a.ToLowerInvariant(), b.ToLowerInvariant());
		}

		[SqliteFunction(Name = "UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Upper : SqliteFunction { public override object Invoke(object[] a) => Null(a[0]) ? null : Text(a[0]).ToUpperInvariant(); }

		[SqliteFunction(Name = "LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Lower : SqliteFunction { public override object Invoke(object[] a) => Null(a[0]) ? null : Text(a[0]).ToLowerInvariant(); }

		/// <summary>LIKE without regard to case for every letter, with T-SQL's [set] patterns.</summary>
		class Like : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				if (Null(a[0]) || Null(a[1])) return null;
				string p = Text(a[0]);
				char esc = a.Length > 2 && !Null(a[2]) ? Text(a[2])[0] : '\0';
				var sb = new StringBuilder("^");
				for (int i = 0; i < p.Length; i++)
				{
					char c = p[i];
					int e = c == '[' ? p.IndexOf(']', i + 1) : -1;
					if (c == esc && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
					else if (c == '%') sb.Append(".*");
					else if (c == '_') sb.Append('.');
					else if (e > i) { sb.Append('[').Append(p.Substring(i + 1, e - i - 1).Replace("\\", "\\\\")).Append(']'); i = e; }
					else sb.Append(Regex.Escape(c.ToString()));
				}
				return Regex.IsMatch(Text(a[1]), sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant) ? 1L : 0L;
			}
		}

		[SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
		class Like2 : Like { }

		[SqliteFunction(Name = "LIKE", Arguments = 3, FuncType = FunctionType.Scalar)]
		class Like3 : Like { }

		/// <summary>
		/// Gives local time as text; SQL Server's GETDATE gives a datetime.
		/// </summary>
		[SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
		class GetDate : SqliteFunction { public override object Invoke(object[] a) => FormatDate(DateTime.Now); }

		[SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Len : SqliteFunction { public override object Invoke(object[] a) => Null(a[0]) ? null : (object)(long)Text(a[0]).TrimEnd(' ').Length; }

		/// <summary>
		/// '$' or '+' alone give 0 here; SQL Server's ISNUMERIC gives 1 for such sign and currency
		/// characters.
		/// </summary>
		[SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
		class IsNumeric : SqliteFunction { public override object Invoke(object[] a) { double d; return !Null(a[0]) && double.TryParse(Text(a[0]), NumberStyles.Float, Inv, out d) ? 1L : 0L; } }

		/// <summary>
		/// A negative count gives an empty string here; SQL Server gives NULL.
		/// </summary>
		[SqliteFunction(Name = "SPACE", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Space : SqliteFunction { public override object Invoke(object[] a) => Null(a[0]) ? null : new string(' ', Math.Max(0, Convert.ToInt32(a[0]))); }

		[SqliteFunction(Name = "STUFF", Arguments = 4, FuncType = FunctionType.Scalar)]
		class Stuff : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				if (Null(a[0]) || Null(a[1]) || Null(a[2])) return null;
				string s = Text(a[0]);
				int st = Convert.ToInt32(a[1]) - 1, n = Convert.ToInt32(a[2]);
				// STUFF('abc', 4, 0, 'x') gives 'abcx' here; SQL Server gives NULL once start
				// exceeds the length.
				if (st < 0 || st > s.Length || n < 0) return null;
				return s.Substring(0, st) + (Text(a[3]) ?? "") + s.Substring(Math.Min(s.Length, st + n));
			}
		}

		[SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
		class CharIndex : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				if (Null(a[0]) || Null(a[1])) return null;
				int st = a.Length > 2 && !Null(a[2]) ? Math.Max(0, Convert.ToInt32(a[2]) - 1) : 0;
				string s = Text(a[1]);
				return st > s.Length ? 0L : (long)(s.IndexOf(Text(a[0]), st, StringComparison.OrdinalIgnoreCase) + 1);
			}
		}

		/// <summary>
		/// A negative length gives an empty string here and in T_RIGHT; SQL Server raises an error.
		/// </summary>
		[SqliteFunction(Name = "T_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
		class Left : SqliteFunction
		{
			public override object Invoke(object[] a) { if (Null(a[0]) || Null(a[1])) return null; string s = Text(a[0]); return s.Substring(0, Math.Max(0, Math.Min(s.Length, Convert.ToInt32(a[1])))); }
		}

		[SqliteFunction(Name = "T_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
		class Right : SqliteFunction
		{
			public override object Invoke(object[] a) { if (Null(a[0]) || Null(a[1])) return null; string s = Text(a[0]); int n = Math.Max(0, Math.Min(s.Length, Convert.ToInt32(a[1]))); return s.Substring(s.Length - n); }
		}

		[SqliteFunction(Name = "STR", Arguments = -1, FuncType = FunctionType.Scalar)]
		class Str : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				if (Null(a[0])) return null;
				int len = a.Length > 1 ? Convert.ToInt32(a[1]) : 10, dec = a.Length > 2 ? Convert.ToInt32(a[2]) : 0;
				string s = Math.Round(Convert.ToDouble(a[0], Inv), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
				return s.Length > len ? new string('*', len) : s.PadLeft(len);
			}
		}

		/// <summary>
		/// Unparsable dates give NULL here, in MONTH, DAY and T_CONVERT; SQL Server raises a
		/// conversion error.
		/// </summary>
		[SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Year : SqliteFunction { public override object Invoke(object[] a) => Date(a[0]) is DateTime d ? (object)(long)d.Year : null; }

		[SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Month : SqliteFunction { public override object Invoke(object[] a) => Date(a[0]) is DateTime d ? (object)(long)d.Month : null; }

		[SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
		class Day : SqliteFunction { public override object Invoke(object[] a) => Date(a[0]) is DateTime d ? (object)(long)d.Day : null; }

		/// <summary>"dbo.[Name] " to "Name", for OBJECT_ID.</summary>
		[SqliteFunction(Name = "T_OBJNAME", Arguments = 1, FuncType = FunctionType.Scalar)]
		class ObjName : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				if (Null(a[0])) return null;
				string s = Text(a[0]).Trim();
				return s.Substring(s.LastIndexOf('.') + 1).Trim('[', ']', '"', ' ');
			}
		}

		/// <summary>CONVERT(type, value[, style]) and CAST(value AS date type).</summary>
		[SqliteFunction(Name = "T_CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
		class ConvertTo : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				object v = a[1];
				if (Null(v)) return null;
				string type = Text(a[0]).ToLowerInvariant();
				int p = type.IndexOf('(');
				string args = p < 0 ? "" : type.Substring(p + 1).TrimEnd(')');
				type = (p < 0 ? type : type.Substring(0, p)).Trim();
				DateTime d;
				switch (type)
				{
					case "date":
						return TryDate(v, out d) ? FormatDate(d.Date) : null;
					case "datetime": case "smalldatetime": case "datetime2":
						return TryDate(v, out d) ? FormatDate(d) : null;
					case "int": case "smallint": case "tinyint": case "bigint": case "bit":
						// Truncates through double: '12.5' gives 12 and bit keeps 5; SQL Server
						// rejects '12.5' as int and makes bit 1.
						return (long)Convert.ToDouble(v is string ? ((string)v).Trim() : v, Inv);
					case "decimal": case "numeric": case "money": case "float": case "real":
						double x = Convert.ToDouble(v is string ? ((string)v).Trim() : v, Inv);
						string[] ps = args.Split(',');
						// decimal(10) keeps its fraction here; SQL Server's default scale of 0
						// rounds it.
						return ps.Length == 2 ? Math.Round(x, int.Parse(ps[1].Trim(), Inv), MidpointRounding.AwayFromZero) : x;
					case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext":
						string s = a.Length > 2 && !Null(a[2]) && TryDate(v, out d) ? Style(d, Convert.ToInt32(a[2])) : Text(v);
						int n;
						// Without a length nothing is cut; SQL Server then uses 30.
						return int.TryParse(args, out n) && s.Length > n ? s.Substring(0, n) : s;
					default:
						return v;
				}
			}

			static string Style(DateTime d, int style)
			{
				switch (style)
				{
					case 101: return d.ToString("MM/dd/yyyy", Inv);
					case 103: return d.ToString("dd/MM/yyyy", Inv);
					case 104: return d.ToString("dd.MM.yyyy", Inv);
					case 105: return d.ToString("dd-MM-yyyy", Inv);
					case 108: return d.ToString("HH:mm:ss", Inv);
					case 112: return d.ToString("yyyyMMdd", Inv);
					case 23: return d.ToString("yyyy-MM-dd", Inv);
					case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
					default: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
				}
			}
		}

		static string Part(object p)
		{
			switch (Text(p).ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return "y";
				case "quarter": case "qq": case "q": return "q";
				case "month": case "mm": case "m": return "m";
				case "day": case "dd": case "d": return "d";
				case "week": case "wk": case "ww": return "w";
				case "hour": case "hh": return "h";
				case "minute": case "mi": case "n": return "n";
				case "second": case "ss": case "s": return "s";
				// dayofyear, weekday and unknown names fall to milliseconds here; SQL Server adds
				// days for the first two and rejects the rest.
				default: return "ms";
			}
		}

		[SqliteFunction(Name = "T_DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
		class DateAdd : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				DateTime d;
				if (Null(a[1]) || !TryDate(a[2], out d)) return null;
				int n = Convert.ToInt32(a[1], Inv);
				switch (Part(a[0]))
				{
					case "y": return FormatDate(d.AddYears(n));
					case "q": return FormatDate(d.AddMonths(3 * n));
					case "m": return FormatDate(d.AddMonths(n));
					case "d": return FormatDate(d.AddDays(n));
					case "w": return FormatDate(d.AddDays(7 * n));
					case "h": return FormatDate(d.AddHours(n));
					case "n": return FormatDate(d.AddMinutes(n));
					case "s": return FormatDate(d.AddSeconds(n));
					default: return FormatDate(d.AddMilliseconds(n));
				}
			}
		}

		[SqliteFunction(Name = "T_DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
		class DateDiff : SqliteFunction
		{
			public override object Invoke(object[] a)
			{
				DateTime x, y;
				if (!TryDate(a[1], out x) || !TryDate(a[2], out y)) return null;
				switch (Part(a[0]))
				{
					case "y": return (long)(y.Year - x.Year);
					case "m": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
					case "d": return (long)(y.Date - x.Date).TotalDays;
					// Counts whole elapsed units: 10:59 to 11:01 gives 0 hours, where SQL Server
					// counts crossed boundaries and gives 1.
					case "h": return (long)Math.Floor((y - x).TotalHours);
					case "n": return (long)Math.Floor((y - x).TotalMinutes);
					case "s": return (long)Math.Floor((y - x).TotalSeconds);
					// Quarter, week and millisecond land here, though SQL Server accepts them.
					default: throw new NotSupportedException("The SQL Server stand-in's DATEDIFF does not take " + Text(a[0]) + ".");
				}
			}
		}
	}
}
