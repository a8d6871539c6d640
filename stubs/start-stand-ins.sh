#!/usr/bin/env bash
# Starts the stand-ins on 127.0.0.1 (a private MariaDB loaded with stubs/Database/sql, the provider
# HTTP stand-in, the SMTP stand-in), installing what the machine lacks, and writes
# .work/stand-ins.env with the settings that point the API at them. Source that file before
# starting the API or the tests.
set -euo pipefail
repo=$(cd "$(dirname "$0")/.." && pwd)
work="$repo/.work"
DB_PORT=${DB_PORT:-33061}
PROVIDER_PORT=${PROVIDER_PORT:-5081}
SMTP_PORT=${SMTP_PORT:-5465}
mkdir -p "$work"

if [ ! -x /usr/sbin/mariadbd ] || ! /usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null || ! command -v openssl >/dev/null || ! command -v curl >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server python3-aiosmtpd openssl curl >/dev/null
fi

for pidfile in "$work"/*.pid; do
  [ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null || true
  rm -f "$pidfile"
done

# Database: a fresh data folder each start, then the schema, procedures and seed rows.
db="$work/mariadb"
while [ -S "$db/mysqld.sock" ] && mariadb-admin --socket="$db/mysqld.sock" -uroot ping >/dev/null 2>&1; do sleep 0.5; done
rm -rf "$db" && mkdir -p "$db/data"
cat > "$db/my.cnf" <<CNF
[mysqld]
datadir=$db/data
socket=$db/mysqld.sock
pid-file=$db/mariadb.pid
port=$DB_PORT
bind-address=127.0.0.1
user=root
sql_mode=MSSQL
lower_case_table_names=1
skip-log-bin
CNF
mariadb-install-db --defaults-file="$db/my.cnf" --auth-root-authentication-method=normal >"$db/install.log" 2>&1
/usr/sbin/mariadbd --defaults-file="$db/my.cnf" >"$db/server.log" 2>&1 &
echo $! > "$work/mariadb.pid"
for _ in $(seq 1 60); do
  mariadb-admin --socket="$db/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
  sleep 0.5
done
for f in schema procedures seed; do
  mariadb --socket="$db/mysqld.sock" -uroot < "$repo/stubs/Database/sql/$f.sql"
done

# Provider HTTP stand-in.
dotnet build "$repo/stubs/Provider" -c Release -v q -nologo >"$work/provider-build.log" 2>&1 || { cat "$work/provider-build.log"; exit 1; }
dotnet "$repo/stubs/Provider/bin/Release/net10.0/PELNODEX.Stubs.Provider.dll" --urls "http://127.0.0.1:$PROVIDER_PORT" >"$work/provider.log" 2>&1 &
echo $! > "$work/provider.pid"

# SMTP stand-in with implicit TLS; its certificate joins the bundle that the API process trusts.
smtp="$work/smtp" && rm -rf "$smtp" && mkdir -p "$smtp/mail"
openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj "/CN=127.0.0.1" -addext "subjectAltName=IP:127.0.0.1,DNS:localhost" \
  -keyout "$smtp/key.pem" -out "$smtp/cert.pem" >/dev/null 2>&1
cat /etc/ssl/certs/ca-certificates.crt "$smtp/cert.pem" > "$smtp/trusted.pem" 2>/dev/null || cp "$smtp/cert.pem" "$smtp/trusted.pem"
/usr/bin/python3 "$repo/stubs/Smtp/smtp_server.py" "$SMTP_PORT" "$smtp/cert.pem" "$smtp/key.pem" "$smtp/mail" >"$smtp/server.log" 2>&1 &
echo $! > "$work/smtp.pid"

cat > "$work/stand-ins.env" <<ENV
export ConnectionStrings__StandIn="Server=127.0.0.1;Port=$DB_PORT;User ID=root;Database=Dev;Allow User Variables=true"
export ThirdPartyEndpoints__APILink="http://127.0.0.1:$PROVIDER_PORT/"
export SMTP__Host=127.0.0.1
export SMTP__Port=$SMTP_PORT
export SMTP__SenderEmail=noreply@pelnodex.test
export SMTP__Password=stand-in
export SSL_CERT_FILE="$smtp/trusted.pem"
export PELNODEX_MAIL_DIR="$smtp/mail"
ENV

for _ in $(seq 1 120); do
  curl -s -o /dev/null "http://127.0.0.1:$PROVIDER_PORT/" && (exec 3<>/dev/tcp/127.0.0.1/$SMTP_PORT) 2>/dev/null && break
  sleep 0.5
done
echo "stand-ins up: MariaDB :$DB_PORT, provider :$PROVIDER_PORT, SMTP :$SMTP_PORT (settings in .work/stand-ins.env)"
