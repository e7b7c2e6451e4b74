#!/usr/bin/env bash
# Installs what a new Debian machine lacks, builds everything and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-devel libgdiplus xvfb xauth wkhtmltopdf poppler-utils; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build PSTCompress.slnx -nologo -v q
bin=tests/PSTCompress.Tests/bin/Debug/net48
# the runner sits beside the tests, so that the program's Application.StartupPath is the test folder
cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/* "$bin"/
set +e
MONO_IOMAP=all timeout -k 30 1800 xvfb-run -a mono "$bin"/xunit.console.exe "$bin"/PSTCompress.Tests.dll -noshadow -parallel none "$@" | tee /tmp/xunit-output.txt
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' /tmp/xunit-output.txt | tail -1)
if [ -n "$summary" ]; then
  set -- $(echo "$summary" | grep -Eo '[0-9]+')   # total, errors, failed, skipped
  echo "$(($1 - $3 - $4)) passed, $(($2 + $3)) failed, $4 skipped"
fi
exit $rc
