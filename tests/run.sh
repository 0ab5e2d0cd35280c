#!/bin/bash
# Builds the library, the stand-ins and the tests, then runs every test under Mono inside Xvfb
# and prints "N passed, N failed". Exits non-zero when a test fails or the run does not finish.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v quiet || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
timeout 1800 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tr -dc '0-9 ' | tr -s ' ')
rm -f "$log"
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
read -r total errors failed skipped <<< "$summary"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
[ "$status" -eq 0 ] && [ $((errors + failed)) -eq 0 ]
