#!/usr/bin/env bash
# Builds every project of PALIDIN and runs the xunit tests under Mono (WinForms on Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PALIDIN.sln -c Release -nologo -v quiet -clp:ErrorsOnly
RUNNER="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
# No MONO_IOMAP: in Mono 6.8 it maps a path for opening a file but not for Directory.* or
# File.Exists, so mapped and unmapped names of one path disagree; unmapped, they stay one name.
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$PWD/.run/registry}"
mkdir -p .run "$MONO_REGISTRY_PATH"
set +e
xvfb-run -a mono "$RUNNER" tests/PALIDIN.Tests/bin/Release/net48/PALIDIN.Tests.dll -noshadow -noappdomain -xml .run/results.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = ET.parse('.run/results.xml').getroot().find('assembly')
    print(f"tests: {a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
except Exception as e:
    print('no test results:', e)
PY
exit $rc
