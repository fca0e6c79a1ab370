/* Stands in for the ODBC driver of Capital's database engine: the driver named by the Capital DSN.
 * It passes each ODBC call that unixODBC makes for Mono's System.Data.Odbc on to the SQLite3 ODBC
 * driver (libsqlite3odbc, path SQLITE3ODBC given at build), and gives SQLite the statement in the
 * form it takes:
 * - named markers (:dateTo, :tableName) become '?' (that driver counts only '?' markers, and
 *   System.Data.Odbc binds by position);
 * - '+' beside a string literal joins text ('||');
 * - CAST(x AS type COLLATE c) becomes CAST(x AS type) COLLATE c;
 * - a column name that several tables of a join have, used without its table, is read from the
 *   first table of its SELECT's FROM (SQLite reports it ambiguous: the statement runs again with
 *   that name qualified). */
#include <ctype.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef short SQLRETURN, SQLSMALLINT;
typedef unsigned short SQLUSMALLINT;
typedef int SQLINTEGER;
typedef long SQLLEN;
typedef unsigned long SQLULEN;
typedef void *SQLHANDLE, *SQLPOINTER;
typedef unsigned char SQLCHAR;

static void *real(const char *name)
{
	static void *driver;
	if (!driver)
		driver = dlopen(SQLITE3ODBC, RTLD_NOW | RTLD_LOCAL);
	return driver ? dlsym(driver, name) : 0;
}

#define FWD(name, params, args) \
	SQLRETURN name params \
	{ \
		static SQLRETURN (*f) params; \
		if (!f) \
			f = (SQLRETURN (*) params) real(#name); \
		return f args; \
	}

FWD(SQLAllocHandle, (SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out), (type, in, out))
FWD(SQLAllocStmt, (SQLHANDLE dbc, SQLHANDLE *stmt), (dbc, stmt))
FWD(SQLFreeHandle, (SQLSMALLINT type, SQLHANDLE h), (type, h))
FWD(SQLFreeStmt, (SQLHANDLE stmt, SQLUSMALLINT option), (stmt, option))
FWD(SQLGetEnvAttr, (SQLHANDLE env, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len, SQLINTEGER *outLen), (env, attr, value, len, outLen))
FWD(SQLSetEnvAttr, (SQLHANDLE env, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len), (env, attr, value, len))
FWD(SQLGetConnectAttr, (SQLHANDLE dbc, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len, SQLINTEGER *outLen), (dbc, attr, value, len, outLen))
FWD(SQLSetConnectAttr, (SQLHANDLE dbc, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len), (dbc, attr, value, len))
FWD(SQLGetStmtAttr, (SQLHANDLE stmt, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len, SQLINTEGER *outLen), (stmt, attr, value, len, outLen))
FWD(SQLSetStmtAttr, (SQLHANDLE stmt, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len), (stmt, attr, value, len))
FWD(SQLGetFunctions, (SQLHANDLE dbc, SQLUSMALLINT id, SQLUSMALLINT *supported), (dbc, id, supported))
FWD(SQLGetInfo, (SQLHANDLE dbc, SQLUSMALLINT type, SQLPOINTER value, SQLSMALLINT len, SQLSMALLINT *outLen), (dbc, type, value, len, outLen))
FWD(SQLDriverConnect, (SQLHANDLE dbc, SQLPOINTER wnd, SQLCHAR *in, SQLSMALLINT inLen, SQLCHAR *out, SQLSMALLINT outMax, SQLSMALLINT *outLen, SQLUSMALLINT completion),
	(dbc, wnd, in, inLen, out, outMax, outLen, completion))
FWD(SQLDisconnect, (SQLHANDLE dbc), (dbc))
FWD(SQLBindParameter, (SQLHANDLE stmt, SQLUSMALLINT no, SQLSMALLINT io, SQLSMALLINT ctype, SQLSMALLINT sqltype, SQLULEN size, SQLSMALLINT digits,
	SQLPOINTER value, SQLLEN max, SQLLEN *ind), (stmt, no, io, ctype, sqltype, size, digits, value, max, ind))
FWD(SQLNumResultCols, (SQLHANDLE stmt, SQLSMALLINT *count), (stmt, count))
FWD(SQLColAttribute, (SQLHANDLE stmt, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER text, SQLSMALLINT max, SQLSMALLINT *len, SQLLEN *num),
	(stmt, col, field, text, max, len, num))
FWD(SQLRowCount, (SQLHANDLE stmt, SQLLEN *count), (stmt, count))
FWD(SQLFetch, (SQLHANDLE stmt), (stmt))
FWD(SQLGetData, (SQLHANDLE stmt, SQLUSMALLINT col, SQLSMALLINT ctype, SQLPOINTER value, SQLLEN max, SQLLEN *ind), (stmt, col, ctype, value, max, ind))
FWD(SQLMoreResults, (SQLHANDLE stmt), (stmt))

static int word(int c)
{
	return isalnum(c) || c == '_' || c >= 0x80;
}

/* The statement in SQLite's form (see the head of this file); the caller frees it. */
static char *rewrite(const char *in, size_t n)
{
	char *out = malloc(2 * n + 1), *o = out;
	size_t i = 0, j, k;
	int afterLiteral = 0;

	while (i < n) {
		char c = in[i];
		if (c == '\'' || c == '"') {
			for (j = i + 1; j < n && in[j] != c; j++)
				;
			j = j < n ? j + 1 : n;
			memcpy(o, in + i, j - i);
			o += j - i;
			i = j;
			afterLiteral = c == '\'';
			continue;
		}
		if (c == ':' && i + 1 < n && (isalpha((unsigned char) in[i + 1]) || in[i + 1] == '_')) {
			*o++ = '?';
			for (i++; i < n && word((unsigned char) in[i]); i++)
				;
			afterLiteral = 0;
			continue;
		}
		if (c == '+') {
			for (j = i + 1; j < n && isspace((unsigned char) in[j]); j++)
				;
			if (afterLiteral || (j < n && in[j] == '\'')) {
				*o++ = '|';
				*o++ = '|';
				i++;
				afterLiteral = 0;
				continue;
			}
		}
		if (n - i > 7 && strncasecmp(in + i, "COLLATE", 7) == 0 && (i == 0 || !word((unsigned char) in[i - 1]))
			&& isspace((unsigned char) in[i + 7])) {
			for (j = i + 7; j < n && isspace((unsigned char) in[j]); j++)
				;
			for (k = j; k < n && word((unsigned char) in[k]); k++)
				;
			size_t name = k;
			for (; k < n && isspace((unsigned char) in[k]); k++)
				;
			if (name > j && k < n && in[k] == ')') {
				o += sprintf(o, ") COLLATE %.*s", (int) (name - j), in + j);
				i = k + 1;
				afterLiteral = 0;
				continue;
			}
		}
		if (!isspace((unsigned char) c))
			afterLiteral = 0;
		*o++ = c;
		i++;
	}
	*o = 0;
	return out;
}

static SQLRETURN realError(SQLHANDLE env, SQLHANDLE dbc, SQLHANDLE stmt, SQLCHAR *state, SQLINTEGER *native, SQLCHAR *text, SQLSMALLINT max,
	SQLSMALLINT *len)
{
	static SQLRETURN (*f)(SQLHANDLE, SQLHANDLE, SQLHANDLE, SQLCHAR *, SQLINTEGER *, SQLCHAR *, SQLSMALLINT, SQLSMALLINT *);
	if (!f)
		f = (SQLRETURN (*)(SQLHANDLE, SQLHANDLE, SQLHANDLE, SQLCHAR *, SQLINTEGER *, SQLCHAR *, SQLSMALLINT, SQLSMALLINT *)) real("SQLError");
	return f(env, dbc, stmt, state, native, text, max, len);
}

/* The error that SQLExecDirect read from the driver to look for an ambiguous column: the next
 * SQLError of that statement gives it. */
static __thread struct {
	SQLHANDLE stmt;
	SQLCHAR state[6], msg[512];
	SQLINTEGER native;
} kept;

SQLRETURN SQLError(SQLHANDLE env, SQLHANDLE dbc, SQLHANDLE stmt, SQLCHAR *state, SQLINTEGER *native, SQLCHAR *text, SQLSMALLINT max, SQLSMALLINT *len)
{
	if (!stmt || stmt != kept.stmt)
		return realError(env, dbc, stmt, state, native, text, max, len);
	kept.stmt = 0;
	if (state)
		memcpy(state, kept.state, 6);
	if (native)
		*native = kept.native;
	if (len)
		*len = strlen((char *) kept.msg);
	if (text && max > 0)
		snprintf((char *) text, max, "%s", kept.msg);
	return text && max > (SQLSMALLINT) strlen((char *) kept.msg) ? 0 : 1 /* SQL_SUCCESS_WITH_INFO */;
}

/* Keywords that end a FROM item (its alias is the word after it otherwise). */
static int keyword(const char *w, size_t n)
{
	static const char *words[] = { "ON", "LEFT", "RIGHT", "INNER", "OUTER", "CROSS", "FULL", "JOIN", "NATURAL",
		"WHERE", "GROUP", "ORDER", "HAVING", "UNION", "LIMIT", 0 };
	for (int i = 0; words[i]; i++)
		if (strlen(words[i]) == n && strncasecmp(w, words[i], n) == 0)
			return 1;
	return 0;
}

static size_t skipSpace(const char *s, size_t i, size_t n)
{
	while (i < n && isspace((unsigned char) s[i]))
		i++;
	return i;
}

static size_t wordEnd(const char *s, size_t i, size_t n)
{
	while (i < n && word((unsigned char) s[i]))
		i++;
	return i;
}

static size_t quotedEnd(const char *s, size_t i, size_t n)
{
	const char *q = memchr(s + i + 1, s[i], n - i - 1);
	return q ? (size_t) (q - s) + 1 : n;
}

/* The name (alias, else table) of the first FROM item of the SELECT whose list starts at i;
 * length 0 when it has none or it is a subquery. */
static size_t firstFrom(const char *s, size_t i, size_t n, const char **name)
{
	int depth = 0;
	while (i < n) {
		if (s[i] == '\'' || s[i] == '"') {
			i = quotedEnd(s, i, n);
		} else if (s[i] == '(') {
			depth++;
			i++;
		} else if (s[i] == ')') {
			if (depth-- == 0)
				return 0;
			i++;
		} else if (word((unsigned char) s[i])) {
			size_t e = wordEnd(s, i, n);
			if (depth == 0 && e - i == 5 && strncasecmp(s + i, "UNION", 5) == 0)
				return 0;
			if (depth == 0 && e - i == 4 && strncasecmp(s + i, "FROM", 4) == 0) {
				size_t t = skipSpace(s, e, n), te = wordEnd(s, t, n);
				if (te == t)
					return 0;
				size_t a = skipSpace(s, te, n), ae = wordEnd(s, a, n);
				if (ae - a == 2 && strncasecmp(s + a, "AS", 2) == 0)
					a = skipSpace(s, ae, n), ae = wordEnd(s, a, n);
				if (ae > a && !keyword(s + a, ae - a)) {
					*name = s + a;
					return ae - a;
				}
				*name = s + t;
				return te - t;
			}
			i = e;
		} else {
			i++;
		}
	}
	return 0;
}

/* The statement with each unqualified use of column col read from the first FROM item of its own
 * SELECT: the way the engine resolves a column name that several tables of a join have. */
static char *qualify(const char *in, const char *col)
{
	size_t n = strlen(in), cl = strlen(col), i = 0;
	char *out = malloc(n + (n / cl + 1) * 130), *o = out;
	const char *sel[64] = { 0 };
	size_t selLen[64] = { 0 };
	int depth = 0, afterAs = 0;

	while (i < n) {
		char c = in[i];
		size_t j = i + 1;
		if (c == '\'' || c == '"') {
			j = quotedEnd(in, i, n);
		} else if (c == '(' && depth < 63) {
			depth++;
			selLen[depth] = 0;
		} else if (c == ')' && depth > 0) {
			depth--;
		} else if (word((unsigned char) c) && (i == 0 || !word((unsigned char) in[i - 1]))) {
			j = wordEnd(in, i, n);
			if (j - i == 6 && strncasecmp(in + i, "SELECT", 6) == 0) {
				selLen[depth] = firstFrom(in, j, n, &sel[depth]);
			} else if (j - i == cl && strncasecmp(in + i, col, cl) == 0 && !afterAs) {
				size_t b = i, a = skipSpace(in, j, n);
				while (b > 0 && isspace((unsigned char) in[b - 1]))
					b--;
				if ((b == 0 || in[b - 1] != '.') && (a == n || (in[a] != '.' && in[a] != '('))) {
					int e = depth;
					while (e > 0 && selLen[e] == 0)
						e--;
					if (selLen[e] && selLen[e] < 128)
						o += sprintf(o, "%.*s.", (int) selLen[e], sel[e]);
				}
			}
			afterAs = j - i == 2 && strncasecmp(in + i, "AS", 2) == 0;
		} else if (!isspace((unsigned char) c)) {
			afterAs = 0;
		}
		memcpy(o, in + i, j - i);
		o += j - i;
		i = j;
	}
	*o = 0;
	return out;
}

SQLRETURN SQLExecDirect(SQLHANDLE stmt, SQLCHAR *sql, SQLINTEGER len)
{
	static SQLRETURN (*f)(SQLHANDLE, SQLCHAR *, SQLINTEGER);
	if (!f)
		f = (SQLRETURN (*)(SQLHANDLE, SQLCHAR *, SQLINTEGER)) real("SQLExecDirect");
	char *text = rewrite((const char *) sql, len < 0 ? strlen((const char *) sql) : (size_t) len);
	SQLRETURN ret = f(stmt, (SQLCHAR *) text, -3 /* SQL_NTS */);
	kept.stmt = 0;
	/* An ambiguous column name: run it again read from the first table of its SELECT. */
	for (int tries = 0; ret == -1 /* SQL_ERROR */ && tries < 8; tries++) {
		SQLCHAR col[128];
		SQLSMALLINT msgLen;
		const char *p;
		SQLRETURN got = realError(0, 0, stmt, kept.state, &kept.native, kept.msg, sizeof kept.msg, &msgLen);
		if (got != 0 && got != 1 /* SQL_SUCCESS_WITH_INFO */)
			break;
		kept.stmt = stmt;
		if (!(p = strstr((char *) kept.msg, "ambiguous column name: ")) || sscanf(p + 23, "%127[A-Za-z0-9_]", col) != 1)
			break;
		char *q = qualify(text, (char *) col);
		int same = strlen(q) == strlen(text);
		free(text);
		text = q;
		if (same)
			break;
		kept.stmt = 0;
		ret = f(stmt, (SQLCHAR *) text, -3);
	}
	free(text);
	return ret;
}
