#!/bin/bash
# Starts Flash!: builds it, starts MariaDB (loading the database PPDB when it is new), the SQL
# Server stand-in and the web service's stand-in, runs the installer's stand-in into Flash.exe's
# folder, then runs Flash.exe.
# Needs a display (DISPLAY, e.g. an Xvfb one). Stops the stand-ins and MariaDB when Flash! ends.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Flash.slnx
bash scripts/db.sh start
trap 'bash scripts/webservice.sh stop; bash scripts/sqlserver.sh stop; bash scripts/db.sh stop' EXIT
bash scripts/db.sh create
bash scripts/sqlserver.sh start
bash scripts/webservice.sh start
mono stubs/Setup/bin/Debug/net48/Setup.exe Flash/bin/Debug/net48
mono Flash/bin/Debug/net48/Flash.exe
