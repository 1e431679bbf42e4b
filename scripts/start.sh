#!/bin/bash
# Starts Flash!: builds it, starts MariaDB (loading the database PPDB when it is new) and the SQL
# Server stand-in, runs the installer's stand-in into Flash.exe's folder, then runs Flash.exe.
# Needs a display (DISPLAY, e.g. an Xvfb one). Stops the stand-in and MariaDB when Flash! ends.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Flash.slnx
bash scripts/db.sh start
trap 'bash scripts/sqlserver.sh stop; bash scripts/db.sh stop' EXIT
bash scripts/db.sh create
bash scripts/sqlserver.sh start
mono stubs/Setup/bin/Debug/net48/Setup.exe 003_Flash/bin/Debug/net48
mono 003_Flash/bin/Debug/net48/Flash.exe
