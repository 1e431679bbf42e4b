#!/bin/bash
# MariaDB for the PPDB database, run as a plain process with the project's own data folder.
#   scripts/db.sh start   creates the data folder when it is new, starts mariadbd and waits for it
#   scripts/db.sh load    (re)creates the database PPDB from PPDB_DAL/db/*.sql
#   scripts/db.sh create  loads PPDB only when it isn't there yet
#   scripts/db.sh stop    stops the mariadbd started here
# PPDB_DATA chooses the data folder (default .data/mariadb); the socket lies in it.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DATA="${PPDB_DATA:-$ROOT/.data/mariadb}"
SOCK="$DATA/mysqld.sock"
client() { mariadb --no-defaults --socket="$SOCK" -u root "$@"; }
case "${1:-}" in
start)
	mkdir -p "$DATA"
	if [ ! -d "$DATA/mysql" ]; then
		mariadb-install-db --no-defaults --datadir="$DATA" --user=root --auth-root-authentication-method=normal --skip-test-db >"$DATA/install.log" 2>&1
	fi
	if ! mariadb-admin --no-defaults --socket="$SOCK" -u root ping >/dev/null 2>&1; then
		mariadbd --no-defaults --datadir="$DATA" --socket="$SOCK" --pid-file="$DATA/mariadbd.pid" --bind-address=127.0.0.1 --port="${PPDB_MARIADB_PORT:-3306}" \
			--user=root --log-error="$DATA/error.log" --character-set-server=utf8mb4 >/dev/null 2>&1 &
		for i in $(seq 1 60); do
			mariadb-admin --no-defaults --socket="$SOCK" -u root ping >/dev/null 2>&1 && break
			sleep 0.5
		done
	fi
	mariadb-admin --no-defaults --socket="$SOCK" -u root ping >/dev/null
	;;
load)
	client -e "DROP DATABASE IF EXISTS PPDB; CREATE DATABASE PPDB CHARACTER SET utf8mb4"
	cat "$ROOT"/PPDB_DAL/db/*.sql | client PPDB
	;;
create)
	[ -n "$(client -N -e "SHOW DATABASES LIKE 'PPDB'")" ] || "$0" load
	;;
stop)
	[ -f "$DATA/mariadbd.pid" ] && kill "$(cat "$DATA/mariadbd.pid")" 2>/dev/null || true
	for i in $(seq 1 40); do [ -S "$SOCK" ] || break; sleep 0.25; done
	;;
socket)
	echo "$SOCK"
	;;
*)
	echo "usage: $0 start|load|create|stop|socket" >&2; exit 2
	;;
esac
