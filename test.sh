#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; ends with one line "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# the tests' client and in-process host share one thread pool, whose Mono WCF loops wait on pool threads: Mono starts the
# pool at one thread a core and adds one only every half second or more (ThreadPool.SetMinThreads does not change that)
export MONO_THREADS_PER_CPU=16
dotnet build elmeVio.slnx -nologo -v q || exit 1
stubs/MonoWcf/certificate.sh || exit 1
db/start.sh --reset || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
$([ -n "$DISPLAY" ] || echo xvfb-run -a) mono "$runner" tests/bin/Debug/net48/elmeVio.Tests.dll -noshadow -xml tests/bin/results.xml "$@"
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
p, f = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0))
print(f"{p} passed, {f} failed")
sys.exit(1 if f or p == 0 else 0)
PY
