#!/usr/bin/env bash
# Builds the program and runs every test (or those its arguments pick, e.g. --filter StartTests), starting what the tests need and stopping it afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/services.sh
build_all
start_mail /tmp/analysismd-mail
# the trend graph test prints on it
start_printer
# a fresh data folder: the data-layer tests create database MD8 in it
start_sql "$run/sql"
sleep 1
status=0
# the program's settings folder (~/.config/JALVALOR/MDSeries8) of the tests, apart from the user's
export XDG_CONFIG_HOME=$run/config
xvfb-run -a dotnet test tests/AnalysisMD.Tests -nologo "$@" 2>&1 | tee "$run/test.log" || status=$?
# vstest's summary, as the plain closing line
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/\2 passed, \1 failed/p' "$run/test.log" | tail -n 1
exit $status
