#!/usr/bin/env bash
# Builds every part and runs all tests, starting and stopping the servers the tests need.
set -uo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
LOGS=$(mktemp -d)
PIDS=()
stop_servers() { for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null; done; wait 2>/dev/null; }
trap stop_servers EXIT

# serve NAME PORT COMMAND...: starts a server in the background and waits until its port answers.
serve() {
  local name=$1 port=$2; shift 2
  "$@" >"$LOGS/$name.log" 2>&1 &
  PIDS+=($!)
  for _ in $(seq 1 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && return 0
    sleep 0.2
  done
  echo "$name did not start on port $port:"; cat "$LOGS/$name.log"; exit 1
}

dotnet build Program.sln -c Release -nologo -v q || exit 1

# Archive servers for SELSANEX (002/006), from npm.
[ -d node_modules ] || npm ci --no-audit --no-fund || exit 1
serve azurite 10000 node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --disableTelemetry --skipApiVersionCheck --silent
serve s3rver 4568 node_modules/.bin/s3rver -d "$(mktemp -d)" -a 127.0.0.1 -p 4568 --silent --configure-bucket selsanex
serve webdav 1900 node tests/servers/webdav.js 1900

# Stand-in of the maker's web API (004).
export MELROFEN_API_URL=http://127.0.0.1:18404/
serve clubsuite-api 18404 python3 stubs/ClubSuiteApi/clubsuite_api.py --port 18404 --user kasse --apikey geheim-4711 \
  --company '{"company_id":"4711","name":"TSV Musterstadt e.V.","currency":"EUR","locale":"de","country_code":"DE"}' \
  --recent-version 5.3.0 --update-info 'Version 5.3.0: Änderungen für Vereine'

XUNIT=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
fail=0
for dll in tests/*/bin/Release/net48/*.Tests.dll; do
  [ -e "$dll" ] || continue
  xvfb-run -a mono "$XUNIT" "$dll" -noappdomain | tee -a "$LOGS/tests.out" || fail=1
done
for proj in tests/*/*.csproj; do
  [ -e "$proj" ] && grep -q "<TargetFramework>net10.0" "$proj" || continue
  dotnet test "$proj" -c Release --no-build -nologo | tee -a "$LOGS/tests.out" || fail=1
done
# One closing line over all runners: "N passed, N failed".
sed -e 's/.*Total: *\([0-9]*\), Errors: *\([0-9]*\), Failed: *\([0-9]*\), Skipped: *\([0-9]*\).*/\1 \2 \3 \4/;t' \
    -e 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\), Skipped: *\([0-9]*\), Total: *\([0-9]*\).*/\4 0 \1 \3/;t' -e d "$LOGS/tests.out" |
  awk '{t+=$1; f+=$2+$3; s+=$4} END {printf "%d passed, %d failed, %d skipped\n", t-f-s, f, s}'
exit $fail
