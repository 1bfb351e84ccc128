#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -nologo -v q
export MONO_IOMAP=all
results="$(mktemp)"
status=0
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.exe -noshadow -noappdomain -xml "$results" || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $status
