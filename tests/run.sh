#!/usr/bin/env bash
# The README's test command: builds the solution, starts the server stand-in on 127.0.0.1 and runs
# every test (xunit 2.9.3 under Mono, with a display from Xvfb and a temporary HOME).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Facilito.slnx -nologo -v q
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# Forms installed by an earlier run (an older build of the sample form) and their tiles are taken away, as shipped.
rm -rf bin/Plantillas/*
cp EVRITEC.Elsavan.PrincipalFacilito/Menus/*.xml bin/Menus/
export MONO_IOMAP=all
export HOME="$(mktemp -d)"
mono bin/servidor/Servidor.exe > "$HOME/servidor.log" 2>&1 &
SERVIDOR=$!
trap 'kill $SERVIDOR 2>/dev/null || true' EXIT
for i in $(seq 1 60); do (exec 3<>/dev/tcp/127.0.0.1/8085) 2>/dev/null && break; sleep 0.5; done
kill -0 $SERVIDOR 2>/dev/null || { cat "$HOME/servidor.log"; echo "The server stand-in did not start (ports 8085/8086 taken?)"; exit 1; }
set +e
xvfb-run -a mono "$RUNNER" bin/Tests.dll -noshadow -parallel none ${XUNIT_ARGS:-} | tee "$HOME/xunit.txt"
STATUS=${PIPESTATUS[0]}
set -e
awk -F'[:,]' '/Total: [0-9]+, Errors/ { t=$2; e=$4; f=$6; s=$8; printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }' "$HOME/xunit.txt"
exit $STATUS
