#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (under Xvfb when no display is set).
set -e
cd "$(dirname "$0")/.."
dotnet build PelvoNor.slnx -c Release -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
log=tests/bin/Release/net48/TestOutput.txt
run=(mono "$runner" tests/bin/Release/net48/PelvoNor.Tests.dll -noshadow -parallel none "$@")
export MONO_IOMAP=all
# Mono can hang unloading the tests' AppDomain after the run: a Timer thread that the unload aborts
# mid-sort ends in the runner's Environment.Exit. So a runner still there a minute after it printed
# "Finished" is stopped, and then the failures it printed decide.
rm -f "$log"
(n=0; while sleep 5; do grep -q "Finished:" "$log" && n=$((n + 1)); [ $n -ge 12 ] && pkill -f "^mono $runner" && break; done) >/dev/null 2>&1 &
watchdog=$!
set +e
if [ -z "$DISPLAY" ]; then xvfb-run -a "${run[@]}"; else "${run[@]}"; fi 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
set -e
kill $watchdog 2>/dev/null || true
if [ $status -ne 0 ] && ! grep -q "=== TEST EXECUTION SUMMARY ===" "$log" && grep -q "Finished:" "$log" && ! grep -q "\[FAIL\]\|Failure (" "$log"; then
    echo "The runner did not end after the run (Mono's AppDomain unload); no test failed."
    status=0
fi
exit $status
