#!/usr/bin/env bash
# Starts GarraRex with its stand-ins from stubs/: the cloud stand-in on 127.0.0.1:8090 (App.config's
# weburl), the mosquitto broker on 127.0.0.1:1883 (lmqhost/lmqport), the printer stand-ins (cloud
# printer service on 8091, network printers on 9100 and 9101 as in shop.json) and the Windows spooler
# stand-in's directory bin/Debug/spool (installed printers: spool/printers).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GarraRex.slnx -nologo -v q
cd bin/Debug
export GARRAREX_SPOOL="$PWD/spool"
mkdir -p "$GARRAREX_SPOOL"
[ -f "$GARRAREX_SPOOL/printers" ] || printf 'POS-80\nPOS-58\n' > "$GARRAREX_SPOOL/printers"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
mosquitto -p 1883 > /tmp/mosquitto.log 2>&1 & pids+=($!)
# CUPS with the PDF printer (cups-pdf, prints land in ~/PDF) for the reports' print: started here when not running
pgrep -x cupsd >/dev/null || { cupsd -f & pids+=($!); }
until lpstat -r 2>/dev/null | grep -q "scheduler is running"; do sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
mono CloudStandIn.exe 8090 1883 > /tmp/cloudstandin.log 2>&1 & pids+=($!)
mono PrinterStandIn.exe 8091 9100 9101 > /tmp/printerstandin.log 2>&1 & pids+=($!)
sleep 1
mono GarraRex.exe
