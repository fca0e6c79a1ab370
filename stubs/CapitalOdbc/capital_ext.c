/* Stands in for the parts of Capital's database engine that its statements call and SQLite lacks:
 * a SQLite loadable extension, loaded by the SQLite3 ODBC driver through the DSN's LoadExt.
 * It registers KF(x), BITAND(a, b), the collation ANSI, and the catalogue schema "information"
 * (tables(Name), tablecolumns(tableName, Name)) filled from the sample database's own catalogue. */
#include <string.h>
#include <sqlite3ext.h>
SQLITE_EXTENSION_INIT1

/* KF(x): its callers (NOFPALAWS codes and descriptions, supplier area, relation code, salesman and
 * carrier) read it as the text of the column, so it gives the value as text (NULL stays NULL). */
static void kf(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
	if (sqlite3_value_type(argv[0]) == SQLITE_NULL)
		return;
	sqlite3_result_text(ctx, (const char *) sqlite3_value_text(argv[0]), -1, SQLITE_TRANSIENT);
}

/* BITAND(a, b): bitwise and of two integers (sflag against power(2, n)); NULL if either is NULL. */
static void bitand(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
	if (sqlite3_value_type(argv[0]) == SQLITE_NULL || sqlite3_value_type(argv[1]) == SQLITE_NULL)
		return;
	sqlite3_result_int64(ctx, sqlite3_value_int64(argv[0]) & sqlite3_value_int64(argv[1]));
}

/* ANSI: text compared character code by character code. */
static int ansi(void *arg, int n1, const void *s1, int n2, const void *s2)
{
	int c = memcmp(s1, s2, n1 < n2 ? n1 : n2);
	return c ? c : n1 - n2;
}

int sqlite3_extension_init(sqlite3 *db, char **err, const sqlite3_api_routines *api)
{
	SQLITE_EXTENSION_INIT2(api);
	sqlite3_create_function(db, "KF", 1, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, kf, 0, 0);
	sqlite3_create_function(db, "BITAND", 2, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, bitand, 0, 0);
	sqlite3_create_collation(db, "ANSI", SQLITE_UTF8, 0, ansi);
	/* Names compare without case, as identifiers do. */
	return sqlite3_exec(db,
		"ATTACH ':memory:' AS information;"
		"CREATE TABLE information.tables (Name TEXT COLLATE NOCASE);"
		"CREATE TABLE information.tablecolumns (tableName TEXT COLLATE NOCASE, Name TEXT COLLATE NOCASE);"
		"INSERT INTO information.tables SELECT name FROM main.sqlite_master WHERE type IN ('table', 'view');"
		"INSERT INTO information.tablecolumns SELECT m.name, c.name FROM main.sqlite_master m, pragma_table_info(m.name, 'main') c"
		" WHERE m.type IN ('table', 'view');",
		0, 0, err);
}
