#!/bin/bash
# Starts the host (the ERP explorer) with the add-in and the sample sources of its wizards: builds the
# solution, builds the sample databases of stubs/data into a work folder (WORK, default ./work),
# starts the SQL Server stand-in on the port it took for that folder before while it is free, else
# on a free one (stopped when the host exits), builds Capital's database and points ODBCINI at its
# DSN, prints what to type into each wizard, then starts the host on <work>/host.db (a new one with
# the ERP's look-ups of stubs/data/HostLookups.sql). Under Xvfb:
# xvfb-run -a ./start.sh
set -euo pipefail
cd "$(dirname "$0")"
work="${WORK:-work}"
mkdir -p "$work"
work="$(cd "$work" && pwd)"

echo "Building the solution ..."
dotnet build seDataTransfer.sln -v q -nologo >"$work/build.log" 2>&1 || { cat "$work/build.log"; exit 1; }

# One SQLite file per SQL Server database, rebuilt when its script is newer.
for s in Atlantis Business WinEra Control; do
	if [ ! "$work/$s.db" -nt "stubs/data/$s.sql" ]; then
		rm -f "$work/$s.db.new"
		sqlite3 -bail "$work/$s.db.new" <"stubs/data/$s.sql"
		mv "$work/$s.db.new" "$work/$s.db"
	fi
done

# The port is kept for the work folder (the wizards save the server with its port) and taken
# again while it is free.
port="$(python3 -c '
import socket, sys
s = socket.socket()
s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
try:
	s.bind(("127.0.0.1", int(sys.argv[1])))
except (ValueError, OSError):
	s.bind(("127.0.0.1", 0))
print(s.getsockname()[1])' "$(cat "$work/sqlserver.port" 2>/dev/null || true)")"
echo "$port" >"$work/sqlserver.port"
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$port" "$work" >"$work/sqlserver.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
trap 'exit 1' INT TERM HUP
until grep -q "SQL Server stand-in on" "$work/sqlserver.log"; do
	kill -0 $server 2>/dev/null || { cat "$work/sqlserver.log"; exit 1; }
	sleep 0.2
done

# Capital: its own folder (so the SQL Server stand-in does not list it), with odbc.ini beside it.
bash stubs/data/build-capital.sh "$work/capital" >"$work/capital.log" 2>&1 || { cat "$work/capital.log"; exit 1; }
export ODBCINI="$work/capital/odbc.ini"

cat <<EOF

Sample sources for the wizards (Tools > Transferir Dados):
  Atlantis, Business, WinEra, Control (SQL Server stand-in, log: $work/sqlserver.log)
    Server:          127.0.0.1,$port
    Authentication:  MS SQL Server
    User / Password: sa / sa (any are accepted)
    Database:        Atlantis, Business, WinEra or Control (the one named after the wizard)
  Capital (ODBC)
    Data source:     Capital (the DSN in $ODBCINI)
  Manager: its source (a 32-bit OLE DB provider) can't be read here.

EOF

# A new host database gets the host's schema and the look-ups an installed ERP holds.
if [ ! -e "$work/host.db" ]; then
	sqlite3 -bail "$work/host.db.new" <stubs/Host/HostSchema.sql
	sqlite3 -bail "$work/host.db.new" <stubs/data/HostLookups.sql
	mv "$work/host.db.new" "$work/host.db"
fi

MONO_IOMAP=all mono stubs/Host/bin/Debug/net48/Host.exe "$work/host.db"
