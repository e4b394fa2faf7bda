#!/usr/bin/env bash
# Builds everything on a clean checkout (build.sh), starts Xvfb when there is no DISPLAY and runs
# the tests with the modem-line shim that Mono's SerialPort needs on a pseudo-terminal.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb' EXIT
    export DISPLAY=:97
    sleep 1
fi
LD_PRELOAD="$PWD/stubs/unit/libmodemlines.so" dotnet test tests/Falcon_Profiler.Tests -nologo
