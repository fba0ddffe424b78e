#!/usr/bin/env bash
# Builds the program and runs the tests on a test database (TEST_DB, default hx_test).
# Ends with "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
TEST_DB="${TEST_DB:-hx_test}"
bash scripts/setup.sh "$TEST_DB"
dotnet build tests/CostM.Tests/CostM.Tests.csproj -c Release -o out/tests -nologo -v q
sed -i "s/Database=hx_test;/Database=$TEST_DB;/g" out/tests/CostM.Tests.dll.config
export MONO_IOMAP=all
set +e
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe out/tests/CostM.Tests.dll -noshadow -xml out/tests/result.xml "$@"
rc=$?
set -e
python3 - out/tests/result.xml <<'PY'
import sys, xml.etree.ElementTree as ET
p = f = 0
for a in ET.parse(sys.argv[1]).getroot().iter('assembly'):
    p += int(a.get('passed', 0)); f += int(a.get('failed', 0)) + int(a.get('errors', 0) or 0)
print(f"{p} passed, {f} failed")
PY
exit $rc
