#!/bin/bash
# Builds every part (the native device stand-in with gcc, then the solution).
# "./build.sh test" also runs the tests under a virtual display and prints "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
for mk in stubs/*/build-native.sh; do
    [ -f "$mk" ] && { bash "$mk" || exit 1; }
done
dotnet build CyneRo.sln -nologo -v q -clp:NoSummary || exit 1
[ "$1" = "test" ] || exit 0
out=$(mktemp)
xvfb-run -a dotnet test tests/CyneRo.Tests/CyneRo.Tests.csproj --no-build -nologo --blame-hang-timeout 10m 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
passed=$(grep -oE "Passed: +[0-9]+" "$out" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE "Failed: +[0-9]+" "$out" | awk '{s+=$2} END {print s+0}')
rm -f "$out"
echo "$passed passed, $failed failed"
exit $rc
