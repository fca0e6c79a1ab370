// Stands in for SQL Server's T-SQL dialect: splits a batch into statements and rewrites each
// into SQLite SQL (thin, token-based). What it covers: N'..', [dbo]./schema prefixes in FROM/JOIN,
// WITH (NOLOCK), ISNULL, LEFT/RIGHT, CONVERT, CAST(.. AS DATETIME/DATE), DATEADD/DATEDIFF,
// TOP n (to LIMIT, also in subqueries), '+' in a chain that holds a string literal (to ||),
// text compared with a whole number (compared as numbers),
// OBJECT_ID, sys.databases. The functions they turn into are in SqlFunctions.cs.
// Not covered: CROSS/OUTER APPLY, FOR XML PATH, DECLARE/EXEC, '+' between two text columns.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
	internal enum TK { Space, Comment, Str, Ident, Quoted, Num, Param, Sym }

	internal class Tok
	{
		public TK K;
		public string T;
		public Tok(TK k, string t) { K = k; T = t; }
		public bool Sig => K != TK.Space && K != TK.Comment && T.Length > 0;
		public bool Is(string s) => (K == TK.Ident || K == TK.Sym) && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
		public string Name => K == TK.Quoted ? T.Substring(1, T.Length - 2) : T;
	}

	internal static class TSqlRewrite
	{
		public static List<Tok> Tokenize(string s)
		{
			var r = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int st = i;
				if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; r.Add(new Tok(TK.Space, s.Substring(st, i - st))); }
				else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; r.Add(new Tok(TK.Comment, s.Substring(st, i - st))); }
				else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; r.Add(new Tok(TK.Comment, s.Substring(st, i - st))); }
				else if (c == '\'') r.Add(new Tok(TK.Str, ReadQuoted(s, ref i, '\'')));
				else if (c == '[') { int e = s.IndexOf(']', i); i = e < 0 ? s.Length : e + 1; r.Add(new Tok(TK.Quoted, s.Substring(st, i - st))); }
				else if (c == '"') r.Add(new Tok(TK.Quoted, ReadQuoted(s, ref i, '"')));
				else if (char.IsLetter(c) || c == '_' || c == '#')
				{
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
					string w = s.Substring(st, i - st);
					if ((w == "N" || w == "n") && i < s.Length && s[i] == '\'') r.Add(new Tok(TK.Str, ReadQuoted(s, ref i, '\'')));
					else r.Add(new Tok(TK.Ident, w));
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
				{
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
					r.Add(new Tok(TK.Num, s.Substring(st, i - st)));
				}
				else if (c == '@') { i++; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++; r.Add(new Tok(TK.Param, s.Substring(st, i - st))); }
				else
				{
					string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
					i += (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||") ? 2 : 1;
					r.Add(new Tok(TK.Sym, s.Substring(st, i - st)));
				}
			}
			return r;
		}

		static string ReadQuoted(string s, ref int i, char q)
		{
			int st = i++;
			while (i < s.Length) { if (s[i] == q) { if (i + 1 < s.Length && s[i + 1] == q) i += 2; else { i++; break; } } else i++; }
			return s.Substring(st, i - st);
		}

		static string Join(List<Tok> t, int from, int to)
		{
			var sb = new StringBuilder();
			for (int i = from; i < to; i++) sb.Append(t[i].T);
			return sb.ToString();
		}

		static int Next(List<Tok> t, int i) { for (i++; i < t.Count; i++) if (t[i].Sig) return i; return t.Count; }
		static int Prev(List<Tok> t, int i) { for (i--; i >= 0; i--) if (t[i].Sig) return i; return -1; }
		static bool At(List<Tok> t, int i, string s) => i >= 0 && i < t.Count && t[i].Is(s);

		/// <summary>Index of the ')' that closes the '(' at i (t.Count when unbalanced).</summary>
		static int Close(List<Tok> t, int i)
		{
			int d = 0;
			for (; i < t.Count; i++)
			{
				if (t[i].K != TK.Sym) continue;
				if (t[i].T == "(") d++;
				else if (t[i].T == ")" && --d == 0) return i;
			}
			return t.Count;
		}

		/// <summary>Splits at top-level ';' and around "SET option ON|OFF", which become statements of their own.</summary>
		public static List<string> Split(string batch)
		{
			var t = Tokenize(batch);
			var r = new List<string>();
			int d = 0, st = 0;
			for (int i = 0; i < t.Count; i++)
			{
				if (t[i].Is("(")) d++;
				else if (t[i].Is(")")) d--;
				else if (d == 0 && t[i].Is(";")) { Add(r, Join(t, st, i)); st = i + 1; }
				else if (d == 0 && t[i].Is("SET"))
				{
					int a = Next(t, i), b = Next(t, a);
					if (a < t.Count && t[a].K == TK.Ident && (At(t, b, "ON") || At(t, b, "OFF")))
					{
						Add(r, Join(t, st, i));
						Add(r, "SET " + t[a].T.ToUpperInvariant() + " " + t[b].T.ToUpperInvariant());
						st = i = b;
						st++;
					}
				}
			}
			Add(r, Join(t, st, t.Count));
			return r;
		}

		static void Add(List<string> r, string s) { if (s.Trim().Length > 0) r.Add(s); }

		public static string Rewrite(string sql)
		{
			var t = Tokenize(sql);
			var limits = new List<KeyValuePair<Tok, string>>();
			for (int i = 0; i < t.Count; i++)
			{
				if (!t[i].Sig) continue;
				if (t[i].K == TK.Param) t[i].T = t[i].T.ToUpperInvariant(); // @Name and @NAME are one variable
				int n = Next(t, i);
				string w = t[i].K == TK.Ident ? t[i].T.ToUpperInvariant() : "";
				bool call = At(t, n, "(");
				if ((w == "FROM" || w == "JOIN" || w == "INTO" || w == "UPDATE") && n < t.Count && (t[n].K == TK.Ident || t[n].K == TK.Quoted))
					TableName(t, n);
				else if ((t[i].K == TK.Ident || t[i].K == TK.Quoted) && t[i].Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(t, n, "."))
					t[i].T = t[n].T = "";
				else if (w == "WITH" && call && Hint(t, n)) t[i].T = "";
				else if (t[i].Is("(") && Hint(t, i)) { }
				else if (w == "ISNULL" && call) t[i].T = "IFNULL";
				else if ((w == "LEFT" || w == "RIGHT") && call) t[i].T = "T_" + w;
				else if ((w == "CONVERT" || w == "DATEADD" || w == "DATEDIFF") && call) FirstArgToString(t, i, n, "T_" + w);
				else if (w == "CAST" && call) CastDate(t, i, n);
				else if (w == "OBJECT_ID" && call) ObjectId(t, i, n);
				else if (w == "TOP" && (At(t, Prev(t, i), "SELECT") || At(t, Prev(t, i), "DISTINCT"))) Top(t, i, n, limits);
				else if (t[i].K == TK.Num && t[i].T.IndexOf('.') < 0 && Compared(t, Prev(t, i))) t[i].T = "CAST(" + t[i].T + " AS INTEGER)";
			}
			Concat(t);
			foreach (var l in limits) l.Key.T = " LIMIT " + l.Value + " " + l.Key.T;
			return Join(t, 0, t.Count);
		}

		/// <summary>
		/// A comparison operator at i. SQL Server compares text with a whole number as numbers; a
		/// literal CAST to INTEGER has integer affinity, so SQLite then compares the other side as a number too.
		/// </summary>
		static bool Compared(List<Tok> t, int i) => At(t, i, "=") || At(t, i, "<") || At(t, i, ">") || At(t, i, "<=") || At(t, i, ">=") || At(t, i, "<>") || At(t, i, "!=");

		/// <summary>A table name after FROM/JOIN: keeps the last part of a.b.c; sys.x becomes the stand-in's sys_x.</summary>
		static void TableName(List<Tok> t, int i)
		{
			var parts = new List<int> { i };
			int j = Next(t, i);
			while (At(t, j, ".") && Next(t, j) < t.Count && (t[Next(t, j)].K == TK.Ident || t[Next(t, j)].K == TK.Quoted))
			{
				parts.Add(j);
				parts.Add(j = Next(t, j));
				j = Next(t, j);
			}
			if (parts.Count == 1) return;
			bool sys = t[i].Name.Equals("sys", StringComparison.OrdinalIgnoreCase);
			string last = t[parts[parts.Count - 1]].Name;
			for (int k = 0; k < parts.Count - 1; k++) t[parts[k]].T = "";
			if (sys) t[parts[parts.Count - 1]].T = "sys_" + last;
		}

		/// <summary>Drops a table hint list such as (NOLOCK) starting at the '(' at i; false when it isn't one.</summary>
		static bool Hint(List<Tok> t, int i)
		{
			int e = Close(t, i);
			if (e >= t.Count) return false;
			for (int k = Next(t, i); k < e; k = Next(t, k))
				if (!(t[k].Is(",") || t[k].Is("NOLOCK") || t[k].Is("READUNCOMMITTED") || t[k].Is("ROWLOCK") || t[k].Is("NOWAIT"))) return false;
			if (Next(t, i) == e) return false;
			for (int k = i; k <= e; k++) t[k].T = "";
			return true;
		}

		/// <summary>F(part_or_type, ...) to T_F('part_or_type', ...), so the registered function gets the name as text.</summary>
		static void FirstArgToString(List<Tok> t, int i, int open, string fn)
		{
			int d = 0, k = open + 1;
			for (; k < t.Count; k++)
			{
				if (t[k].Is("(")) d++;
				else if (t[k].Is(")")) { if (d-- == 0) break; }
				else if (d == 0 && t[k].Is(",")) break;
			}
			if (k >= t.Count) return;
			string arg = Join(t, open + 1, k).Trim();
			for (int m = open + 1; m < k; m++) t[m].T = "";
			t[open + 1].T = "'" + arg.Replace("'", "''") + "'";
			t[open + 1].K = TK.Str;
			t[i].T = fn;
		}

		/// <summary>CAST(x AS DATETIME|DATE|SMALLDATETIME) to T_CONVERT('type', x); other casts are SQLite's own.</summary>
		static void CastDate(List<Tok> t, int i, int open)
		{
			int e = Close(t, open), d = 0;
			for (int k = open + 1; k < e; k++)
			{
				if (t[k].Is("(")) d++;
				else if (t[k].Is(")")) d--;
				else if (d == 0 && t[k].Is("AS"))
				{
					string type = Join(t, k + 1, e).Trim();
					if (!type.StartsWith("DATE", StringComparison.OrdinalIgnoreCase) && !type.StartsWith("SMALLDATE", StringComparison.OrdinalIgnoreCase)) return;
					for (int m = k; m < e; m++) t[m].T = "";
					t[i].T = "T_CONVERT";
					t.Insert(open + 1, new Tok(TK.Str, "'" + type + "'"));
					t.Insert(open + 2, new Tok(TK.Sym, ","));
					return;
				}
			}
		}

		/// <summary>OBJECT_ID(name[, 'U'|'V']) to a look-up in SQLite's catalogue (NULL when missing).</summary>
		static void ObjectId(List<Tok> t, int i, int open)
		{
			int e = Close(t, open), d = 0, comma = -1;
			for (int k = open + 1; k < e; k++)
			{
				if (t[k].Is("(")) d++;
				else if (t[k].Is(")")) d--;
				else if (d == 0 && t[k].Is(",")) comma = k;
			}
			if (e >= t.Count) return;
			string name = Join(t, open + 1, comma < 0 ? e : comma);
			string kind = comma < 0 ? "" : Join(t, comma + 1, e).Trim().Trim('\'').ToUpperInvariant();
			string types = kind == "U" ? "'table'" : kind == "V" ? "'view'" : "'table','view'";
			for (int k = i; k <= e; k++) t[k].T = "";
			t[i].T = "(SELECT rowid FROM main.sqlite_master WHERE type IN (" + types + ") AND name = T_OBJNAME(" + name + ") COLLATE NOCASE)";
		}

		/// <summary>SELECT TOP n / TOP (n) [PERCENT]: removed, and LIMIT n put at the end of the enclosing query.</summary>
		static void Top(List<Tok> t, int i, int n, List<KeyValuePair<Tok, string>> limits)
		{
			int last = n;
			string count;
			if (At(t, n, "(")) { last = Close(t, n); count = Join(t, n + 1, last).Trim(); }
			else count = t[n].T;
			bool percent = At(t, Next(t, last), "PERCENT");
			if (percent) last = Next(t, last);
			for (int k = i; k <= last && k < t.Count; k++) t[k].T = "";
			if (percent) return;
			int d = 0, end = i;
			for (; end < t.Count; end++)
			{
				if (t[end].Is("(")) d++;
				else if (t[end].Is(")") && --d < 0) break;
			}
			if (end >= t.Count) { t.Add(new Tok(TK.Space, "")); end = t.Count - 1; }
			limits.Add(new KeyValuePair<Tok, string>(t[end], count));
		}

		/// <summary>'+' chains (operands at one depth; a (..) or CASE..END is one operand) that hold a string literal become '||' chains.</summary>
		static void Concat(List<Tok> t)
		{
			var stack = new Stack<List<int>>();
			var plus = new List<int>();
			bool str = false;
			var strs = new Stack<bool>();
			for (int i = 0; i <= t.Count; i++)
			{
				Tok k = i < t.Count ? t[i] : null;
				if (k != null && !k.Sig) continue;
				bool operand = k != null && (k.K == TK.Str || k.K == TK.Num || k.K == TK.Param || k.K == TK.Quoted || k.Is(".") ||
					(k.K == TK.Ident && !Keywords.Contains(k.T.ToUpperInvariant())));
				if (k != null && k.Is("+")) { plus.Add(i); continue; }
				if (k != null && k.K == TK.Str) str = true;
				if (operand) continue;
				if (k != null && (k.Is("(") || k.Is("CASE")))
				{
					stack.Push(plus); strs.Push(str); plus = new List<int>(); str = false;
					continue;
				}
				Flush(t, plus, str);
				plus = new List<int>(); str = false;
				if (k != null && (k.Is(")") || k.Is("END")) && stack.Count > 0) { plus = stack.Pop(); str = strs.Pop(); }
			}
		}

		static void Flush(List<Tok> t, List<int> plus, bool str)
		{
			if (str) foreach (int p in plus) t[p].T = "||";
		}

		static readonly HashSet<string> Keywords = new HashSet<string> { "SELECT", "FROM", "WHERE", "AS", "AND", "OR", "NOT", "ON", "WHEN", "THEN",
			"ELSE", "END", "CASE", "IS", "IN", "LIKE", "BETWEEN", "JOIN", "LEFT", "INNER", "OUTER", "GROUP", "ORDER", "BY", "HAVING", "UNION",
			"ALL", "DISTINCT", "EXISTS", "LIMIT", "SET", "VALUES", "INTO", "UPDATE", "DELETE", "INSERT", "CROSS", "FULL", "RIGHT" };
	}
}
