#!/bin/sh
# Builds, prepares the database, starts the stand-ins and the host; the host prints the
# service addresses and runs until stopped.
. "$(dirname "$0")/common.sh"
install_deps
start_postgres
make_db talleren
build
STUB_PIDS=""
trap 'kill $STUB_PIDS 2>/dev/null || true' EXIT INT TERM
start_stub ActServer 8801
cd "$ROOT/004_TALLERENHost/bin/Release/net48"
mono TALLERENHost.exe
