#!/usr/bin/env bash
# Builds everything and runs all tests under Xvfb (the cloud stand-in runs in-process; a mosquitto
# broker on a free port serves the push messages; CUPS prints the reports to PDF).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GarraRex.slnx -nologo -v q
cd bin/Debug
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
mosquitto -p "$port" >/dev/null 2>&1 &
broker=$!
# CUPS with the PDF printer (cups-pdf, prints land in ~/PDF) for the reports' print: started here when not running
cups=
pgrep -x cupsd >/dev/null || { cupsd -f & cups=$!; }
trap 'kill $broker $cups' EXIT
until lpstat -r 2>/dev/null | grep -q "scheduler is running"; do sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
sleep 0.5
# the runner, with Mono's legacy policy for exceptions on other threads: under Mono a closed dialog's
# finalizer can touch its already finalized owner form and would end the whole run
mkdir -p runner
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/* runner/
sed -i 's|<runtime>|<runtime><legacyUnhandledExceptionPolicy enabled="1" />|' runner/xunit.console.exe.config
GARRAREX_BROKER_PORT=$port xvfb-run -a mono runner/xunit.console.exe Tests.dll -noshadow "$@"
