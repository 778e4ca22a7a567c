#!/bin/sh
# Installs what is missing, builds, makes a fresh test database from db/, starts the stand-ins
# and runs every test.
. "$(dirname "$0")/common.sh"
install_deps
start_postgres
make_db "${TALLEREN_TEST_DB:-talleren_test}" fresh
build
STUB_PIDS=""
trap 'kill $STUB_PIDS 2>/dev/null || true' EXIT
start_stub ActServer 8801
RUNNER=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd "$ROOT/tests/TALLEREN.Tests/bin/Release/net48"
set +e
mono "$RUNNER" TALLEREN.Tests.dll -noshadow -xml "$ROOT/tests/results.xml"
rc=$?
set -e
python3 - "$ROOT/tests/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0)), a.get('skipped')))
PY
exit $rc
