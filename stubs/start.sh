#!/usr/bin/env bash
# Starts the program as it runs on this machine: the vendor server stand-in and
# FolderProtect.exe under Mono and Xvfb, together in a network namespace of their own, so the
# program's requests reach only the stand-in (through http_proxy) and nothing leaves the machine.
# Arguments are handed to the program (/guest, /startup). Build first: dotnet build FolderProtect.sln
set -euo pipefail
cd "$(dirname "$0")/.."
exe=FolderProtect/bin/Debug/net48/FolderProtect.exe
exec unshare -n bash -c '
    ip link set lo up
    python3 stubs/vendor_server.py --port 8765 --patch-dir "${PATCH_DIR:-$(mktemp -d)}" &
    sleep 1
    export http_proxy=http://127.0.0.1:8765 no_proxy= MONO_IOMAP=all
    xvfb-run -a -s "-screen 0 1280x900x24" mono "$0" "$@"
' "$exe" "$@"
