#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Xvfb beside Init.dat, with the
# modem-line shim that lets Mono open the stand-in radio's pseudo-terminal (stubs/).
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
dotnet build tests/Q1.Tests -nologo -v q
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/modemlines.so"
cd tests/Q1.Tests/bin/Debug/net48
status=0
xvfb-run -a mono xunit.console.exe Q1.Tests.dll -noshadow -xml results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as tree
run = tree.parse("results.xml").getroot().find("assembly")
print(f"{int(run.get('passed'))} passed, {int(run.get('failed')) + int(run.get('errors'))} failed")
PY
exit $status
