#!/usr/bin/env bash
# One-time setup: Debian's packages, the Firebird server and the database from db/schema.sql, the
# self-signed test certificate, and the settings in src/App.config pointed at this machine.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)

missing=0
for tool in mono xvfb-run xauth isql-fb openssl; do command -v "$tool" >/dev/null || missing=1; done
if [ "$missing" = 1 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth firebird3.0-server openssl
fi

# Firebird: no systemd here, so the guard starts the server (127.0.0.1:3050)
pgrep -x firebird >/dev/null || /usr/sbin/fbguard -daemon -forever
for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
. /etc/firebird/3.0/SYSDBA.password
db=/var/lib/firebird/3.0/data/finainvoice.fdb
if [ ! -f "$db" ]; then
  { echo "CREATE DATABASE '127.0.0.1:$db' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;"; cat db/schema.sql; } \
    | isql-fb -q -user SYSDBA -password "$ISC_PASSWORD"
fi

# The company's test certificate, in the PKCS#12 form that Mono reads
mkdir -p stubs/cert
if [ ! -f stubs/cert/fina-test.p12 ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=FinaInvoice test/O=Test" \
    -keyout stubs/cert/fina-test.key -out stubs/cert/fina-test.crt
  openssl pkcs12 -export -inkey stubs/cert/fina-test.key -in stubs/cert/fina-test.crt -out stubs/cert/fina-test.p12 \
    -passout pass:fina-test -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
fi

# The settings: this machine's certificate, e-archive folder and SYSDBA password
sed -i -e "s#key=\"CertFile\" value=\"[^\"]*\"#key=\"CertFile\" value=\"$root/stubs/cert/fina-test.p12\"#" \
  -e "s#key=\"Earhiva\" value=\"[^\"]*\"#key=\"Earhiva\" value=\"$root/earhiva\"#" \
  -e "s#User=SYSDBA;Password=[^;]*;#User=SYSDBA;Password=$ISC_PASSWORD;#" src/App.config

dotnet restore src/FinaInvoice.csproj
dotnet restore stubs/FinaStub/FinaStub.csproj
dotnet restore tests/FinaInvoice.Tests/FinaInvoice.Tests.csproj
