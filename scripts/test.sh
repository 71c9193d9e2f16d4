#!/usr/bin/env bash
# Installs what the build and the tests need, builds the solution and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

export MONO_IOMAP=all
bash scripts/db.sh
dotnet build CountWidget.sln
dotnet test tests/CountWidget.Tests --no-build
