#!/bin/bash
# Starts the SQL Server stand-in (stubs/SqlServer) in the background and waits until it listens;
# its pid goes to .data/sqlserver.pid. "stop" stops it.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
mkdir -p "$ROOT/.data"
PID="$ROOT/.data/sqlserver.pid"
case "${1:-}" in
start)
	LOG="$ROOT/.data/sqlserver.log"
	mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServer.exe" >"$LOG" 2>&1 &
	echo $! >"$PID"
	for i in $(seq 1 60); do grep -q listening "$LOG" && exit 0; sleep 0.25; done
	cat "$LOG" >&2; exit 1
	;;
stop)
	[ -f "$PID" ] && kill "$(cat "$PID")" 2>/dev/null || true
	;;
*)
	echo "usage: $0 start|stop" >&2; exit 2
	;;
esac
