#!/usr/bin/env bash
# Installs what the build and the tests need, builds the solution and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
[ -d /usr/lib/python3/dist-packages/aiosmtpd ] || need+=(python3-aiosmtpd)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

bash scripts/db.sh
dotnet build CountWidget.sln
# the web site tests and the members' pages tests run against the started site; it stops when the tests end
bash scripts/site.sh start
trap 'bash scripts/site.sh stop' EXIT
# MessageCaster's tests build its form (an X display) and start the SMTP stand-in (stubs/smtp) on port 25.
xvfb-run -a dotnet test tests/CountWidget.Tests --no-build
