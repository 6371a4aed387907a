#!/usr/bin/env bash
# Starts GarraRex with its stand-ins from stubs/: the cloud stand-in on 127.0.0.1:8090 (App.config's
# weburl) and the mosquitto broker on 127.0.0.1:1883 (lmqhost/lmqport).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GarraRex.slnx -nologo -v q
cd bin/Debug
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
mosquitto -p 1883 > /tmp/mosquitto.log 2>&1 & pids+=($!)
mono CloudStandIn.exe 8090 1883 > /tmp/cloudstandin.log 2>&1 & pids+=($!)
sleep 1
mono GarraRex.exe
