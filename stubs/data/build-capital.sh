#!/bin/bash
# Stands in for an installed Capital data source: builds the sample Capital database (Capital.sql) into
# the given folder, compiles the stand-ins of Capital's engine (stubs/CapitalOdbc: the ODBC driver the
# DSN names, over the SQLite3 ODBC driver, and the SQLite extension it loads) and writes the DSN file
# odbc.ini there with absolute paths. Needs sqlite3, gcc, libsqlite3-dev, unixodbc and libsqliteodbc.
# Usage: bash stubs/data/build-capital.sh <folder>, then ODBCINI=<folder>/odbc.ini (DSN Capital).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$1"
out="$(cd "$1" && pwd)"
src="$here/../CapitalOdbc"
sqlite3odbc="$(dpkg -L libsqliteodbc | grep '/libsqlite3odbc\.so$')"

rm -f "$out/Capital.db"
sqlite3 -bail "$out/Capital.db" <"$here/Capital.sql"
gcc -shared -fPIC -O2 -o "$out/capital_ext.so" "$src/capital_ext.c"
gcc -shared -fPIC -O2 -DSQLITE3ODBC="\"$sqlite3odbc\"" -o "$out/capital_odbc.so" "$src/capital_odbc.c" -ldl
sed -e "s|@CAPITAL_DB@|$out/Capital.db|" -e "s|@CAPITAL_DRIVER@|$out/capital_odbc.so|" -e "s|@CAPITAL_EXT@|$out/capital_ext.so|" \
	"$here/odbc.ini" >"$out/odbc.ini"
