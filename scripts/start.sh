#!/usr/bin/env bash
# Start: builds the program, starts the FINA stand-in and Firebird (scripts/stub.sh), then the program under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build -nologo -v q src/FinaInvoice.csproj
bash scripts/stub.sh
MONO_IOMAP=all exec mono src/bin/Debug/net48/FinaInvoice.exe
