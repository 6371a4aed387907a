#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb (the cloud stand-in runs in-process).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GarraRex.slnx -nologo -v q
cd bin/Debug
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" Tests.dll -noshadow "$@"
