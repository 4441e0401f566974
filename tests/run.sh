#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (under Xvfb when no display is set).
set -e
cd "$(dirname "$0")/.."
dotnet build PelvoNor.slnx -c Release -nologo -v q
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
run=(mono "$runner" tests/bin/Release/net48/PelvoNor.Tests.dll -noshadow -parallel none "$@")
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then xvfb-run -a "${run[@]}"; else "${run[@]}"; fi
