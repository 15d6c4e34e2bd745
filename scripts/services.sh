# Sourced by test.sh and start.sh: builds the program and the stand-ins, and starts the services this
# machine stands in with. Every process started is put in $pids and stopped on exit.
export MONO_IOMAP=all
# "MS UI Gothic" drawn with Debian's IPAPGothic (fonts-ipafont-gothic)
export FONTCONFIG_FILE=$PWD/scripts/fonts.conf
run=$(mktemp -d)
pids=()
cleanup() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; wait || true; rm -rf "$run"; }
trap cleanup EXIT

build_all() {
  dotnet build src/AnalysisMD.csproj -nologo -v q
  dotnet build stubs/SqlServer -c Release -nologo -v q
  # Mono 6.8 opens a serial port only where the modem-line ioctls answer: the receiver stand-in's pty gets them from this shim
  gcc -shared -fPIC -O2 -o stubs/Receiver/ptyshim.so stubs/Receiver/ptyshim.c -ldl
  export LD_PRELOAD=$PWD/stubs/Receiver/ptyshim.so
}

# wait_for FILE PATTERN: until the last started process has written PATTERN to FILE
wait_for() {
  until grep -q "$2" "$1" 2>/dev/null; do kill -0 "${pids[-1]}" || { cat "$1"; exit 1; }; sleep 0.2; done
}

# SQL Server stand-in (.\MD8DATA) keeping its databases in folder $1
start_sql() {
  mkdir -p "$1"
  dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll "$1" > "$run/sql.log" 2>&1 & pids+=($!)
  wait_for "$run/sql.log" "^SQL Server stand-in: instance"
}

# receiver stand-in on the pty link $1
start_receiver() {
  python3 stubs/Receiver/receiver.py "$1" > "$run/receiver.log" 2>&1 & pids+=($!)
  wait_for "$run/receiver.log" "$1"
}

# mail server (Debian's aiosmtpd) on 127.0.0.1:2525, keeping what it gets in the maildir $1
start_mail() {
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$1" & pids+=($!)
}

# time server (Debian's chrony) answering SNTP on 127.0.0.1, never setting this machine's clock
start_time() {
  printf 'bindaddress 127.0.0.1\nallow 127.0.0.1\nlocal stratum 10\ncmdport 0\npidfile %s/chronyd.pid\ndriftfile %s/drift\n' "$run" "$run" > "$run/chrony.conf"
  chronyd -x -d -f "$run/chrony.conf" > "$run/chrony.log" 2>&1 & pids+=($!)
}

# printer (Debian's cups with cups-pdf) as the default printer; the PDFs go to ~/PDF
start_printer() {
  pgrep -x cupsd > /dev/null || { cupsd; sleep 1; }
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
  lpadmin -d PDF
}
