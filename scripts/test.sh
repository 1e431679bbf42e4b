#!/bin/bash
# Builds every project of the solution and runs the xunit tests under Mono, with an Xvfb display
# for the forms.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Flash.slnx
Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
XVFB=$!
trap 'kill $XVFB 2>/dev/null || true' EXIT
export DISPLAY=:97
dotnet test Flash.slnx --no-build
