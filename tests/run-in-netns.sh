#!/usr/bin/env bash
# Runs inside `unshare -n`: only loopback exists, so nothing the tests do can leave the machine.
# Starts the vendor server stand-in, points the system proxy at it and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
ip link set lo up
port=8765
python3 stubs/vendor_server.py --port $port --patch-dir "$(mktemp -d)" >/dev/null 2>&1 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
export http_proxy=http://127.0.0.1:$port no_proxy=
export MONO_IOMAP=all MONO_REGISTRY_PATH="$(mktemp -d)"
xvfb-run -a dotnet test tests/FolderProtect.Tests/FolderProtect.Tests.csproj --no-build -v q --nologo "$@"
