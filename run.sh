#!/usr/bin/env bash
# Starts the wizard for the unit's boot string, e.g. ./run.sh 1,5,0, with the unit stand-in
# (stubs/unit) on its serial line; each command the unit gets is printed as it comes. The port
# setting's default, COM1, opens COM1 in the working folder, where socat puts the line.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
"$here/build.sh" >/dev/null
line=$(mktemp -d)
cd "$line"
socat pty,raw,echo=0,link=COM1 EXEC:"mono $here/stubs/unit/bin/unit.exe" &
unit=$!
trap 'kill $unit; rm -rf "$line"' EXIT
while [ ! -e COM1 ]; do
    sleep 0.1
done
LD_PRELOAD="$here/stubs/unit/libmodemlines.so" mono "$here/src/bin/Debug/net48/Falcon_Profiler.exe" "$@"
