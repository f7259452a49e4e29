#!/bin/bash
# Buduje program i testy, uruchamia testy pod Mono i kończy linią "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/GWOPApp.Tests/GWOPApp.Tests.csproj -nologo -v q
dotnet build examples/Slowniki/Slowniki.csproj -nologo -v q
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
set +e
OUT=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" tests/GWOPApp.Tests/bin/Debug/net48/GWOPApp.Tests.dll -parallel none -noshadow -xml $OUT/wyniki.xml | tee $OUT/wyniki.log
RC=${PIPESTATUS[0]}
python3 - "$OUT/wyniki.xml" <<'PY'
import xml.etree.ElementTree as E
a = E.parse(__import__('sys').argv[1]).getroot().find('assembly')
print('%s passed, %s failed' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0))))
PY
exit $RC
