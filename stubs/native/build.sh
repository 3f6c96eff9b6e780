#!/usr/bin/env bash
# Builds the native stand-ins that FolderProtect.exe loads under Mono into OUTDIR (the exe's
# folder): build.sh OUTDIR. Needs gcc; works on x86_64 and arm64.
set -euo pipefail
out="${1:?usage: build.sh OUTDIR}"
src="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
for pair in win32.c:libwin32stub.so prevmywm.c:libPrevmywm.so fintdrv.c:libFIntDrv.so; do
    gcc -shared -fPIC -O2 -Wall -o "$out/${pair#*:}" "$src/${pair%%:*}"
done
