#!/usr/bin/env bash
# Build and test: the stand-in and Firebird (scripts/stub.sh), then every test under Xvfb and Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/stub.sh
MONO_IOMAP=all xvfb-run -a dotnet test tests/FinaInvoice.Tests
