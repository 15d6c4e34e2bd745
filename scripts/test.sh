#!/usr/bin/env bash
# Builds the program and runs every test, starting what the tests need and stopping it afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
log=$(mktemp)
pids=()
sqldir=$(mktemp -d)
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; wait || true; rm -rf "$log" "$sqldir"; }
trap cleanup EXIT
dotnet build src/AnalysisMD.csproj -nologo -v q
dotnet build stubs/SqlServer -c Release -nologo -v q
# Mono 6.8 opens a serial port only where the modem-line ioctls answer: the receiver stand-in's pty gets them from this shim
gcc -shared -fPIC -O2 -o stubs/Receiver/ptyshim.so stubs/Receiver/ptyshim.c -ldl
export LD_PRELOAD=$PWD/stubs/Receiver/ptyshim.so
# mail server (Debian's aiosmtpd) keeping what it gets in a maildir the mail tests read
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/analysismd-mail & pids+=($!)
# SQL Server stand-in (.\MD8DATA) on a fresh data folder; the data-layer tests create database MD8 in it
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll "$sqldir" > "$sqldir/log" 2>&1 & pids+=($!)
until grep -q "^SQL Server stand-in: instance" "$sqldir/log"; do kill -0 "${pids[-1]}" || { cat "$sqldir/log"; exit 1; }; sleep 0.2; done
sleep 1
status=0
xvfb-run -a dotnet test tests/AnalysisMD.Tests -nologo 2>&1 | tee "$log" || status=$?
# vstest's summary, as the plain closing line
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$log" | tail -n 1
exit $status
