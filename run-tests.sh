#!/usr/bin/env bash
# Builds everything and runs all the tests under Mono on an Xvfb display with a window manager.
set -eo pipefail
cd "$(dirname "$0")"
bash build.sh
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48"
cd tests/bin/Debug/net48
# Application.StartupPath is the entry exe's folder: the runner runs from here, so Default.xml and
# Settings\ of the tests stay in this folder.
cp "$runner"/xunit.* .
rm -rf Default.xml Settings
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit temp="$(mktemp -d)"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c "openbox >/dev/null 2>&1 & sleep 1; mono xunit.console.exe Tests.dll -noshadow -appdomains denied" | tee "$temp/out.txt"
rc=${PIPESTATUS[0]}
awk '/Total:/ {gsub(",",""); t=$3; e=$5; f=$7} END {print "xunit: " t-e-f " passed, " e+f " failed"}' "$temp/out.txt"
# Mono 6.8 at times aborts while it shuts down after the summary (an assertion on ThreadAbortException);
# the run is judged by the summary then.
[ "$rc" = 0 ] || echo "runner exit status $rc"
grep -Eq "Total: [1-9][0-9]*, Errors: 0, Failed: 0" "$temp/out.txt"
