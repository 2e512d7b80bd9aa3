#!/usr/bin/env bash
# Builds the FINA stand-in (stubs/FinaStub) and starts it on 127.0.0.1:8090 where nothing listens there yet;
# also starts the Firebird server where it does not run.
set -euo pipefail
cd "$(dirname "$0")/.."
pgrep -x firebird >/dev/null || /usr/sbin/fbguard -daemon -forever
if ! (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null; then
  dotnet build -nologo -v q stubs/FinaStub/FinaStub.csproj
  nohup mono stubs/FinaStub/bin/Debug/net48/FinaStub.exe 8090 > stubs/FinaStub/stub.log 2>&1 &
  for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null && break; sleep 1; done
fi
