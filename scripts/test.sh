#!/bin/bash
# Builds every project of the solution and runs the xunit tests under Mono: starts MariaDB with a
# fresh database PPDB, the SQL Server stand-in, the web service's stand-in and an Xvfb display, and
# stops what it started.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Flash.slnx
STARTED=()
cleanup() {
	for p in "${STARTED[@]}"; do kill "$p" 2>/dev/null || true; done
	[ -n "${DB_STARTED:-}" ] && bash scripts/db.sh stop
	return 0
}
trap cleanup EXIT
if ! mariadb-admin --no-defaults --socket="$(bash scripts/db.sh socket)" -u root ping >/dev/null 2>&1; then
	DB_STARTED=1
fi
bash scripts/db.sh start
bash scripts/db.sh load
bash scripts/sqlserver.sh start
STARTED+=("$(cat .data/sqlserver.pid)")
export FLASH_WEBSERVICE_DATA="$PWD/.data/webservice"
bash scripts/webservice.sh start
STARTED+=("$(cat .data/webservice.pid)")
Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
STARTED+=($!)
export DISPLAY=:97
dotnet test Flash.slnx --no-build
