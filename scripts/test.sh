#!/bin/bash
# Builds every project of the solution and runs the xunit tests under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet test Flash.slnx
