#!/bin/bash
# Starts the web service's stand-in (stubs/WebService: Service1.asmx on http://127.0.0.1:8081/, the address that
# stubs/Setup writes) in the background and waits until it listens; its pid goes to .data/webservice.pid.
# It keeps backups and finds patches in FLASH_WEBSERVICE_DATA (default .data/webservice). "stop" stops it.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
mkdir -p "$ROOT/.data"
PID="$ROOT/.data/webservice.pid"
case "${1:-}" in
start)
	export FLASH_WEBSERVICE_DATA="${FLASH_WEBSERVICE_DATA:-$ROOT/.data/webservice}"
	mkdir -p "$FLASH_WEBSERVICE_DATA/Patches"
	LOG="$ROOT/.data/webservice.log"
	mono "$ROOT/stubs/WebService/bin/WebService.exe" >"$LOG" 2>&1 &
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
