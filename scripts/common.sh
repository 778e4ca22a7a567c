# Shared by test.sh and start.sh: installs what is missing, starts PostgreSQL, makes databases.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

install_deps() {
    if ! command -v mono >/dev/null 2>&1 || ! command -v pg_ctlcluster >/dev/null 2>&1; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete postgresql >/dev/null
    fi
}

start_postgres() {
    ver=$(ls /etc/postgresql | sort -n | tail -1)
    if ! pg_lsclusters -h | grep -q online; then
        pg_ctlcluster "$ver" main start
    fi
    runuser -u postgres -- psql -qtc "SELECT 1 FROM pg_roles WHERE rolname = 'talleren'" | grep -q 1 ||
        runuser -u postgres -- psql -qc "CREATE ROLE talleren LOGIN PASSWORD 'talleren'"
}

# make_db NAME [fresh]: loads db/*.sql in name order; "fresh" drops the database first.
make_db() {
    if [ "$2" = fresh ]; then
        runuser -u postgres -- psql -qc "DROP DATABASE IF EXISTS $1"
    fi
    runuser -u postgres -- psql -qtc "SELECT 1 FROM pg_database WHERE datname = '$1'" | grep -q 1 ||
        runuser -u postgres -- psql -qc "CREATE DATABASE $1 OWNER talleren"
    for f in "$ROOT"/db/*.sql; do
        PGPASSWORD=talleren psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U talleren -d "$1" -f "$f" >/dev/null
    done
}

build() {
    dotnet build "$ROOT/TALLEREN.sln" -c Release -v q -nologo
}

# start_stub NAME PORT: starts stubs/NAME in the background and waits until it listens on PORT.
start_stub() {
    exe="$ROOT/stubs/$1/bin/Release/net48/$1.exe"
    if [ -f "$exe" ]; then
        (cd "$(dirname "$exe")" && exec mono "$exe") &
        STUB_PIDS="$STUB_PIDS $!"
        for i in $(seq 60); do
            python3 -c "import socket; socket.create_connection(('127.0.0.1', $2), 1)" 2>/dev/null && break
            sleep 1
        done
    fi
}
