// Stands in for SQL Server: `SqlServer.exe <port> <folder>` listens on 127.0.0.1:<port> and speaks the
// part of TDS 7.4 that Mono's System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7, SQL
// batches, RPC sp_executesql, attention). A login opens the SQLite file <folder>/<Database>.db (name
// matched without regard to case; no database or "master" opens an empty in-memory one; a missing
// file fails the login with "Cannot open database"). Any user and password are accepted.
// SELECT name FROM sys.databases lists the .db files; sysobjects and OBJECT_ID answer from
// sqlite_master. Statements go through TSqlRewrite; @parameters bind by name (DateTime ones as
// 'yyyy-MM-dd HH:mm:ss' text); SQLite's errors come back as TDS ERROR tokens (SqlException).
// Result columns: declared INT/BIGINT/SMALLINT/TINYINT/BIT, FLOAT/REAL, DECIMAL/NUMERIC/MONEY,
// DATE/DATETIME, text and BLOB types keep their SQL Server types; expression columns are typed from
// their values (integers int or bigint, reals float, date texts datetime, else nvarchar).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	internal static class Program
	{
		internal const string Ext = ".db";

		static int Main(string[] args)
		{
			if (args.Length != 2) { Console.Error.WriteLine("usage: SqlServer.exe <port> <folder>"); return 2; }
			SqlFunctions.Register();
			string folder = Path.GetFullPath(args[1]);
			if (!Directory.Exists(folder)) { Console.Error.WriteLine("no such folder: " + folder); return 2; }
			var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + " over " + folder);
			while (true)
			{
				TcpClient c = listener.AcceptTcpClient();
				new Thread(() => new TdsSession(c, folder).Run()) { IsBackground = true }.Start();
			}
		}
	}

	internal enum Kind { TinyInt, SmallInt, Int, BigInt, Bit, Float, Decimal, DateTime, VarBinary, NVarChar }

	internal class Col { public string Name; public Kind K; public int Len; public bool Max; public byte Prec = 38, Scale; }

	internal class TdsSession
	{
		const byte ROW = 0xD1, COLMETADATA = 0x81, DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF, ERROR = 0xAA, ENVCHANGE = 0xE3, LOGINACK = 0xAD, RETURNSTATUS = 0x79;
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		readonly TcpClient client;
		readonly NetworkStream net;
		readonly string folder;
		readonly MemoryStream buf = new MemoryStream();
		readonly BinaryWriter w;
		int packetSize = 4096;
		byte packetId;
		SqliteConnection db;
		bool fmtOnly;

		public TdsSession(TcpClient c, string folder)
		{
			client = c;
			net = c.GetStream();
			this.folder = folder;
			w = new BinaryWriter(buf, Encoding.Unicode);
		}

		public void Run()
		{
			try
			{
				using (client)
					while (true)
					{
						byte type;
						byte[] m = Read(out type);
						if (m == null) return;
						// Only prelogin, login, SQL batch, RPC and attention requests are served.
						// Any other request type, such as bulk load or a transaction manager
						// request, gets error 50000 here, where SQL Server would carry it out.
						if (type == 0x12) PreLogin();
						else if (type == 0x10) { if (!Login(m)) return; }
						else if (type == 0x01) { int h = BitConverter.ToInt32(m, 0); Execute(Encoding.Unicode.GetString(m, h, m.Length - h), null, false); }
						else if (type == 0x03) Rpc(m);
						else if (type == 0x06) Done(DONE, 0x20, 0, 0);
						else { Error(50000, 16, "The SQL Server stand-in does not support TDS request type " + type + "."); Done(DONE, 2, 0, 0); }
						Send();
					}
			}
			catch (Exception e)
			{
				if (!(e is IOException || e is SocketException || e is ObjectDisposedException)) Console.Error.WriteLine(e);
			}
			finally { if (db != null) db.Dispose(); }
		}

		byte[] Read(out byte type)
		{
			type = 0;
			var ms = new MemoryStream();
			var h = new byte[8];
			while (true)
			{
				if (!Fill(h)) return null;
				type = h[0];
				// Only FMTONLY is cleared on a reset. SQL Server also resets the rest of the
				// session, such as SET options and temporary tables.
				if ((h[1] & 0x08) != 0) fmtOnly = false; // a pooled connection is reset
				var p = new byte[((h[2] << 8) | h[3]) - 8];
				if (!Fill(p)) return null;
				ms.Write(p, 0, p.Length);
				if ((h[1] & 1) != 0) return ms.ToArray();
			}
		}

		bool Fill(byte[] b)
		{
			for (int o = 0, r; o < b.Length; o += r)
				if ((r = net.Read(b, o, b.Length - o)) <= 0) return false;
			return true;
		}

		void Send()
		{
			byte[] data = buf.ToArray();
			buf.SetLength(0);
			if (data.Length == 0) return;
			int o = 0;
			do
			{
				int n = Math.Min(packetSize - 8, data.Length - o);
				net.Write(new byte[] { 4, (byte)(o + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, packetId++, 0 }, 0, 8);
				net.Write(data, o, n);
				o += n;
			} while (o < data.Length);
			net.Flush();
		}

		static byte[] U(string s) => Encoding.Unicode.GetBytes(s);

		void BVarChar(string s) { w.Write((byte)s.Length); w.Write(U(s)); }

		void PreLogin()
		{
			// VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS
			byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
			int off = opts.Length * 5 + 1;
			for (int i = 0; i < opts.Length; i++)
			{
				w.Write((byte)i);
				w.Write(new byte[] { (byte)(off >> 8), (byte)off, 0, (byte)opts[i].Length });
				off += opts[i].Length;
			}
			w.Write((byte)0xFF);
			foreach (byte[] o in opts) w.Write(o);
		}

		static string LoginString(byte[] m, int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);

		bool Login(byte[] m)
		{
			int size = BitConverter.ToInt32(m, 8);
			string user = LoginString(m, 40), name = LoginString(m, 68), path = null;
			if (name == "") name = "master";
			if (!name.Equals("master", StringComparison.OrdinalIgnoreCase))
			{
				path = Directory.GetFiles(folder, "*" + Program.Ext).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));
				if (path == null)
				{
					Error(4060, 11, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
					Error(18456, 14, "Login failed for user '" + user + "'.");
					Done(DONE, 2, 0, 0);
					Send();
					return false;
				}
			}
			db = new SqliteConnection("Data Source=" + (path ?? ":memory:"));
			db.Open();
			NonQuery("CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, rowid AS id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, " +
				"CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype FROM main.sqlite_master WHERE type IN ('table', 'view')");
			NonQuery("CREATE TEMP TABLE sys_databases (name NVARCHAR(128) COLLATE NOCASE, database_id INT)");
			Env(1, name, "master");
			w.Write(ENVCHANGE); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
			byte[] prog = U("Microsoft SQL Server");
			w.Write(LOGINACK); w.Write((ushort)(10 + prog.Length)); w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });
			w.Write((byte)(prog.Length / 2)); w.Write(prog); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			Env(4, size.ToString(), "4096");
			Done(DONE, 0, 0, 0);
			Send();
			packetSize = size;
			return true;
		}

		void Env(byte type, string now, string old)
		{
			w.Write(ENVCHANGE); w.Write((ushort)(3 + 2 * (now.Length + old.Length))); w.Write(type);
			BVarChar(now);
			BVarChar(old);
		}

		void Error(int number, byte cls, string msg)
		{
			if (msg.Length > 4000) msg = msg.Substring(0, 4000);
			string server = "SqlServer stand-in";
			w.Write(ERROR); w.Write((ushort)(15 + 2 * (msg.Length + server.Length)));
			w.Write(number); w.Write((byte)1); w.Write(cls);
			w.Write((ushort)msg.Length); w.Write(U(msg));
			BVarChar(server);
			w.Write((byte)0);
			w.Write(1);
		}

		void Done(byte token, int status, int cmd, long rows) { w.Write(token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(rows); }

		void NonQuery(string sql, params object[] args)
		{
			using (var c = new SqliteCommand(sql, db))
			{
				for (int i = 0; i < args.Length; i++) c.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
				c.ExecuteNonQuery();
			}
		}

		// ---- requests ----

		void Rpc(byte[] m)
		{
			int pos = BitConverter.ToInt32(m, 0);
			int nl = BitConverter.ToUInt16(m, pos);
			string proc = nl == 0xFFFF ? "#" + BitConverter.ToUInt16(m, pos + 2) : Encoding.Unicode.GetString(m, pos + 2, nl * 2);
			pos += nl == 0xFFFF ? 4 : 2 + nl * 2;
			pos += 2;
			string sql = null;
			var ps = new List<KeyValuePair<string, object>>();
			try
			{
				for (int i = 0; pos < m.Length && m[pos] != 0x80 && m[pos] != 0xFF; i++)
				{
					int n = m[pos++];
					string name = Encoding.Unicode.GetString(m, pos, n * 2);
					pos += n * 2 + 1;
					object v = Value(m, ref pos);
					// The second parameter, the declaration list, is skipped, so SQLite binds each
					// value as it was sent. No RETURNVALUE token is ever written, so output
					// parameters never come back, unlike SQL Server.
					if (i == 0) sql = v as string;
					else if (i > 1) ps.Add(new KeyValuePair<string, object>(name, v));
				}
			}
			catch (NotSupportedException e)
			{
				Error(50000, 16, e.Message);
				Done(DONEPROC, 2, 0, 0);
				return;
			}
			// Only sp_executesql, by name or by procedure id 10, is run. Every other stored
			// procedure, system ones included, gets error 2812 here.
			if ((proc != "#10" && !proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) || sql == null)
			{
				Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
				Done(DONEPROC, 2, 0, 0);
				return;
			}
			Execute(sql, ps, true);
		}

		/// <summary>One RPC parameter value (after its name and status) as a value SQLite binds: the types
		/// SqlClient sends for the project's parameters (ints, DateTime, NVarChar incl. max, the NTEXT statement).</summary>
		static object Value(byte[] m, ref int pos)
		{
			byte t = m[pos++];
			int len;
			switch (t)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6F:
					len = m[pos + 1];
					pos += 2 + len;
					if (len == 0) return null;
					int p = pos - len;
					if (t == 0x26) return len == 1 ? m[p] : len == 2 ? BitConverter.ToInt16(m, p) : len == 4 ? BitConverter.ToInt32(m, p) : BitConverter.ToInt64(m, p);
					if (t == 0x68) return m[p] != 0 ? 1L : 0L;
					if (t == 0x6D) return len == 4 ? BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
					var day = new DateTime(1900, 1, 1);
					if (len == 4) return SqlFunctions.FormatDate(day.AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2)));
					return SqlFunctions.FormatDate(day.AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p + 4) / 0.3)));
				case 0xE7: case 0xEF:
					bool plp = BitConverter.ToUInt16(m, pos) == 0xFFFF;
					pos += 7;
					if (!plp)
					{
						len = BitConverter.ToUInt16(m, pos);
						pos += 2 + (len == 0xFFFF ? 0 : len);
						return len == 0xFFFF ? null : Encoding.Unicode.GetString(m, pos - len, len);
					}
					pos += 8;
					if (BitConverter.ToUInt64(m, pos - 8) == ulong.MaxValue) return null;
					var ms = new MemoryStream();
					for (int cl; (cl = BitConverter.ToInt32(m, pos)) != 0; pos += 4 + cl) ms.Write(m, pos + 4, cl);
					pos += 4;
					return Encoding.Unicode.GetString(ms.ToArray());
				case 0x63:
					pos += 9;
					len = BitConverter.ToInt32(m, pos);
					pos += 4 + Math.Max(0, len);
					return len < 0 ? null : Encoding.Unicode.GetString(m, pos - len, len);
				default:
					throw new NotSupportedException("The SQL Server stand-in does not read parameters of TDS type 0x" + t.ToString("X2") + ".");
			}
		}

		void Execute(string sql, List<KeyValuePair<string, object>> ps, bool rpc)
		{
			List<string> stmts = TSqlRewrite.Split(sql);
			byte token = rpc ? DONEINPROC : DONE;
			bool failed = false, outer = fmtOnly;
			for (int i = 0; i < stmts.Count && !failed; i++)
			{
				int more = i < stmts.Count - 1 || rpc ? 1 : 0;
				Match set = Regex.Match(stmts[i], @"^\s*SET (\w+) (ON|OFF)\s*$");
				if (set.Success)
				{
					// Only FMTONLY has an effect; every other option is acknowledged and ignored.
					// So row counts are still sent after SET NOCOUNT ON, where SQL Server would
					// leave them out.
					if (set.Groups[1].Value == "FMTONLY") fmtOnly = set.Groups[2].Value == "ON";
					Done(token, more, 0, 0);
					continue;
				}
				long rows;
				bool select;
				try { select = Statement(TSqlRewrite.Rewrite(stmts[i]), ps, out rows); }
				catch (Exception e)
				{
					string msg = e.Message.StartsWith("SQLite error") ? e.Message.Substring(12).Trim() : e.Message;
					// Every failing statement is reported as error 50000, class 16, carrying
					// SQLite's message. SQL Server gives its own numbers, such as 208 for a
					// missing object.
					Error(50000, 16, msg);
					if (!rpc) Done(DONE, 2, 0, 0);
					// The rest of the batch is dropped after the first failure. SQL Server goes on
					// with the next statement after many statement-level errors, such as a
					// constraint violation.
					failed = true;
					continue;
				}
				Done(token, more | (rows >= 0 ? 0x10 : 0), select ? 0xC1 : 0xC3, Math.Max(rows, 0));
			}
			if (stmts.Count == 0 && !rpc) Done(DONE, 0, 0, 0);
			// SET inside sp_executesql ends with it, as on SQL Server.
			if (rpc) fmtOnly = outer;
			if (rpc) { w.Write(RETURNSTATUS); w.Write(failed ? 1 : 0); Done(DONEPROC, failed ? 2 : 0, 0, 0); }
		}

		/// <summary>Runs one rewritten statement and writes its result set; false when it has none.</summary>
		bool Statement(string sql, List<KeyValuePair<string, object>> ps, out long rows)
		{
			rows = -1;
			if (fmtOnly && !Regex.IsMatch(sql, @"^[\s(]*(SELECT|WITH)\b", RegexOptions.IgnoreCase)) return false;
			if (sql.IndexOf("sys_databases", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				NonQuery("DELETE FROM temp.sys_databases");
				// Only the .db files in the folder are listed, each with database_id 5. SQL Server
				// gives each database its own id and also lists its system databases.
				foreach (string f in Directory.GetFiles(folder, "*" + Program.Ext).OrderBy(f => f))
					NonQuery("INSERT INTO temp.sys_databases (name, database_id) VALUES (@p0, @p1)", Path.GetFileNameWithoutExtension(f), 5);
			}
			using (var cmd = new SqliteCommand(sql, db))
			{
				if (ps != null)
					foreach (var p in ps)
						if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
							cmd.Parameters.Add(new SqliteParameter(p.Key.ToUpperInvariant(), p.Value ?? DBNull.Value));
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					if (r.FieldCount == 0)
					{
						if (Regex.IsMatch(sql, @"^\s*(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase)) rows = r.RecordsAffected;
						return false;
					}
					var data = new List<object[]>();
					while (r.Read())
					{
						var v = new object[r.FieldCount];
						for (int i = 0; i < v.Length; i++) v[i] = Raw(r, i);
						data.Add(v);
					}
					var cols = new Col[r.FieldCount];
					for (int i = 0; i < cols.Length; i++) cols[i] = Column(r.GetName(i), r.GetDataTypeName(i) ?? "", data, i);
					Metadata(cols);
					if (!fmtOnly) foreach (object[] v in data) Row(cols, v);
					rows = fmtOnly ? 0 : data.Count;
					return true;
				}
			}
		}

		static object Raw(SqliteDataReader r, int i)
		{
			object v;
			try { v = r.GetValue(i); }
			catch (Exception) { try { v = r.GetString(i); } catch (Exception) { v = null; } }
			return v is DBNull ? null : v;
		}

		// ---- result sets ----

		/// <summary>Types a result column from its declared type (or its values) and converts its values to that type.</summary>
		static Col Column(string name, string decl, List<object[]> data, int i)
		{
			var c = new Col { Name = name.Length > 128 ? name.Substring(0, 128) : name };
			string u = decl.ToUpperInvariant();
			Match a = Regex.Match(u, @"\(\s*(\d+|MAX)\s*(?:,\s*(\d+)\s*)?\)");
			int len = a.Success && a.Groups[1].Value != "MAX" ? int.Parse(a.Groups[1].Value) : 0;
			c.Max = a.Success && a.Groups[1].Value == "MAX";
			Kind[] tries;
			if (u == "") tries = data.All(v => v[i] == null) ? new[] { Kind.NVarChar } : new[] { Kind.Int, Kind.BigInt, Kind.Float, Kind.DateTime, Kind.VarBinary, Kind.NVarChar };
			else if (u.Contains("BIGINT")) tries = new[] { Kind.BigInt, Kind.Float, Kind.NVarChar };
			else if (u.Contains("SMALLINT")) tries = new[] { Kind.SmallInt, Kind.Int, Kind.BigInt, Kind.Float, Kind.NVarChar };
			else if (u.Contains("TINYINT")) tries = new[] { Kind.TinyInt, Kind.SmallInt, Kind.Int, Kind.BigInt, Kind.Float, Kind.NVarChar };
			else if (u.StartsWith("BIT")) tries = new[] { Kind.Bit, Kind.Int, Kind.NVarChar };
			else if (u.Contains("INT")) tries = new[] { Kind.Int, Kind.BigInt, Kind.Float, Kind.NVarChar };
			else if (u.Contains("DATE")) tries = new[] { Kind.DateTime, Kind.NVarChar };
			else if (u.Contains("DEC") || u.Contains("NUMERIC") || u.Contains("MONEY"))
			{
				tries = new[] { Kind.Decimal, Kind.NVarChar };
				if (u.Contains("MONEY")) { c.Prec = 19; c.Scale = 4; }
				else if (a.Success) { c.Prec = (byte)Math.Min(38, Math.Max(1, len)); c.Scale = a.Groups[2].Success ? byte.Parse(a.Groups[2].Value) : (byte)0; }
				else c.Scale = (byte)Math.Min(18, data.Select(v => Scale(v[i])).DefaultIfEmpty(0).Max());
			}
			else if (u.Contains("REAL") || u.Contains("FLOA") || u.Contains("DOUB")) tries = new[] { Kind.Float, Kind.NVarChar };
			else if (u.Contains("BLOB") || u.Contains("BINARY") || u.Contains("IMAGE")) tries = new[] { Kind.VarBinary, Kind.NVarChar };
			else tries = new[] { Kind.NVarChar };
			foreach (Kind k in tries)
			{
				var conv = new object[data.Count];
				int j = 0;
				for (; j < data.Count; j++) if (!To(k, data[j][i], c, out conv[j])) break;
				if (j < data.Count) continue;
				for (j = 0; j < data.Count; j++) data[j][i] = conv[j];
				c.K = k;
				break;
			}
			int limit = c.K == Kind.NVarChar ? 4000 : 8000;
			int seen = data.Select(v => v[i] is string ? ((string)v[i]).Length : v[i] is byte[] ? ((byte[])v[i]).Length : 0).DefaultIfEmpty(0).Max();
			c.Len = Math.Max(len > 0 ? len : limit, seen);
			if (c.Len > limit) c.Max = true;
			return c;
		}

		static int Scale(object v)
		{
			try { return v == null || v is string ? 0 : (decimal.GetBits(Convert.ToDecimal(v)) [3] >> 16) & 0xFF; }
			catch (Exception) { return 0; }
		}

		static bool To(Kind k, object v, Col c, out object o)
		{
			o = null;
			if (v == null) return true;
			bool num = v is long || v is int || v is short || v is byte || v is bool || v is decimal || v is double;
			bool whole = num && !(v is double) && !(v is decimal && decimal.Truncate((decimal)v) != (decimal)v);
			long x = whole ? Convert.ToInt64(v) : 0;
			try
			{
				switch (k)
				{
					case Kind.TinyInt: o = (byte)x; return whole && x >= 0 && x <= 255;
					case Kind.SmallInt: o = (short)x; return whole && x >= short.MinValue && x <= short.MaxValue;
					case Kind.Int: o = (int)x; return whole && x >= int.MinValue && x <= int.MaxValue;
					case Kind.BigInt: o = x; return whole;
					case Kind.Bit: o = x != 0; return whole && (x == 0 || x == 1);
					case Kind.Float: if (!num) return false; o = Convert.ToDouble(v); return true;
					case Kind.Decimal: if (!num) return false; o = Math.Round(Convert.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero); return true;
					case Kind.DateTime: DateTime d; o = SqlFunctions.TryDate(v, out d) ? d : (object)null; return o != null && d.Year >= 1753;
					case Kind.VarBinary: o = v; return v is byte[];
					default:
						o = v is DateTime ? SqlFunctions.FormatDate((DateTime)v) : v is double ? ((double)v).ToString("R", System.Globalization.CultureInfo.InvariantCulture)
							: v is bool ? ((bool)v ? "1" : "0") : v is byte[] ? BitConverter.ToString((byte[])v).Replace("-", "") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
						return true;
				}
			}
			catch (OverflowException) { return false; }
		}

		void Metadata(Col[] cols)
		{
			w.Write(COLMETADATA);
			w.Write((ushort)cols.Length);
			foreach (Col c in cols)
			{
				w.Write(0);
				// Every column is sent with user type 0 and the same flags, nullable among them,
				// whatever the column declares. SQL Server sends each column's own nullability.
				w.Write((ushort)0x0009);
				switch (c.K)
				{
					case Kind.TinyInt: w.Write(new byte[] { 0x26, 1 }); break;
					case Kind.SmallInt: w.Write(new byte[] { 0x26, 2 }); break;
					case Kind.Int: w.Write(new byte[] { 0x26, 4 }); break;
					case Kind.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
					case Kind.Bit: w.Write(new byte[] { 0x68, 1 }); break;
					case Kind.Float: w.Write(new byte[] { 0x6D, 8 }); break;
					case Kind.Decimal: w.Write(new byte[] { 0x6A, 17, c.Prec, c.Scale }); break;
					case Kind.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
					case Kind.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(c.Max ? 0xFFFF : c.Len)); break;
					default: w.Write((byte)0xE7); w.Write((ushort)(c.Max ? 0xFFFF : c.Len * 2)); w.Write(Collation); break;
				}
				BVarChar(c.Name);
			}
		}

		void Row(Col[] cols, object[] v)
		{
			w.Write(ROW);
			for (int i = 0; i < cols.Length; i++)
			{
				Col c = cols[i];
				object o = v[i];
				if (c.K == Kind.NVarChar || c.K == Kind.VarBinary)
				{
					byte[] b = o == null ? null : o as byte[] ?? U((string)o);
					if (!c.Max) { w.Write((ushort)(b == null ? 0xFFFF : b.Length)); if (b != null) w.Write(b); }
					else if (b == null) w.Write(ulong.MaxValue);
					else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
					continue;
				}
				if (o == null) { w.Write((byte)0); continue; }
				switch (c.K)
				{
					case Kind.TinyInt: w.Write((byte)1); w.Write((byte)o); break;
					case Kind.SmallInt: w.Write((byte)2); w.Write((short)o); break;
					case Kind.Int: w.Write((byte)4); w.Write((int)o); break;
					case Kind.BigInt: w.Write((byte)8); w.Write((long)o); break;
					case Kind.Bit: w.Write((byte)1); w.Write((bool)o ? (byte)1 : (byte)0); break;
					case Kind.Float: w.Write((byte)8); w.Write((double)o); break;
					case Kind.DateTime:
						var d = (DateTime)o;
						w.Write((byte)8);
						w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
						w.Write((uint)Math.Min(25919999, Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
						break;
					case Kind.Decimal:
						int[] bits = decimal.GetBits((decimal)o);
						var mant = ((new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0]) * BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
						var mb = new byte[16];
						byte[] raw = mant.ToByteArray();
						Array.Copy(raw, mb, Math.Min(16, raw.Length));
						w.Write((byte)17); w.Write((byte)(bits[3] < 0 ? 0 : 1)); w.Write(mb);
						break;
				}
			}
		}
	}
}
