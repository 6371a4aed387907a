#!/usr/bin/env bash
# Starts GarraRex with its stand-ins from stubs/: the cloud stand-in on 127.0.0.1:8090 (App.config's weburl).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GarraRex.slnx -nologo -v q
cd bin/Debug
mono CloudStandIn.exe 8090 > /tmp/cloudstandin.log 2>&1 &
trap 'kill $! 2>/dev/null' EXIT
sleep 1
mono GarraRex.exe
