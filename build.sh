#!/usr/bin/env bash
# Installs what is missing with apt-get, then builds the stand-ins in stubs/ and the program.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v socat >/dev/null || ! command -v Xvfb >/dev/null || ! command -v cc >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libgdiplus xvfb socat gcc >/dev/null
fi
cc -shared -fPIC -o stubs/unit/libmodemlines.so stubs/unit/modemlines.c -ldl
for project in stubs/Dotnetrix.Controls stubs/unit src; do
    dotnet build "$project" -nologo -v q
done
