#!/usr/bin/env bash
# Starts the project's private MariaDB (the stand-in for the SQL Server the code was written for)
# on 127.0.0.1 at a free port, with its data under db/data (ignored by git), and loads the schema.
#   db/*.sql          -> database humanresource (the program's own database)
#   db/eastriver/*.sql -> database eastriver (the outside attendance/accounting programs' database)
# Writes the connection strings to db/data/connection.txt and db/data/erconnection.txt.
# --reset drops both databases and loads them anew.
set -euo pipefail
cd "$(dirname "$0")"
DB=$PWD
DATA=$DB/data
mkdir -p "$DATA"
SOCK=$DATA/mysqld.sock
MYSQL=(mariadb --protocol=socket -S "$SOCK" -uroot)

running() { [ -S "$SOCK" ] && "${MYSQL[@]}" -e 'select 1' >/dev/null 2>&1; }

if ! running; then
	if [ ! -d "$DATA/mysql" ]; then
		mariadb-install-db --no-defaults --datadir="$DATA/mysql" --user="$(id -un)" --auth-root-authentication-method=socket >"$DATA/install.log" 2>&1
	fi
	PORT=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
	echo "$PORT" >"$DATA/port"
	mariadbd --no-defaults --datadir="$DATA/mysql" --socket="$SOCK" --port="$PORT" --bind-address=127.0.0.1 \
		--pid-file="$DATA/mysqld.pid" --user="$(id -un)" --lower-case-table-names=1 --sql-mode='' \
		--character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --log-error="$DATA/error.log" &
	for i in $(seq 1 60); do running && break; sleep 1; done
	running || { cat "$DATA/error.log" >&2; exit 1; }
fi
PORT=$(cat "$DATA/port")

load() { # database, folder
	local exists
	exists=$("${MYSQL[@]}" -N -e "select count(*) from information_schema.schemata where schema_name='$1'")
	if [ "${RESET:-}" = 1 ] || [ "$exists" = 0 ]; then
		"${MYSQL[@]}" -e "drop database if exists $1; create database $1 character set utf8mb4"
		for f in "$2"/*.sql; do
			[ -e "$f" ] || continue
			"${MYSQL[@]}" --default-character-set=utf8mb4 "$1" <"$f" || { echo "db/start.sh: loading $f failed" >&2; exit 1; }
		done
	fi
}
[ "${1:-}" = --reset ] && RESET=1
"${MYSQL[@]}" -e "create user if not exists 'hr'@'127.0.0.1' identified by 'hr'; grant all on *.* to 'hr'@'127.0.0.1'"
load humanresource "$DB"
load eastriver "$DB/eastriver"
echo "Data Source=127.0.0.1;Port=$PORT;Initial Catalog=humanresource;User ID=hr;Password=hr" >"$DATA/connection.txt"
echo "Data Source=127.0.0.1;Port=$PORT;Initial Catalog=eastriver;User ID=hr;Password=hr" >"$DATA/erconnection.txt"
echo "MariaDB on 127.0.0.1:$PORT, connection in db/data/connection.txt"
