#!/bin/bash
# Starts the project's PostgreSQL 15 on 127.0.0.1:5433 in a folder of its own (default <repo>/.pgdata,
# or $PGDATA_DIR) and, when database gryf is missing, creates role elmevio and loads schema.sql and seed.sql.
# Run as root. `db/start.sh --reset` drops gryf and loads it again. Debian's cluster "main" is not touched.
set -euo pipefail
DB="$(cd "$(dirname "$0")" && pwd)"
DATA="${PGDATA_DIR:-$(dirname "$DB")/.pgdata}"
BIN=/usr/lib/postgresql/15/bin
pg() { runuser -u postgres -- "$@"; }
sql() { pg "$BIN/psql" -X -q -v ON_ERROR_STOP=1 -h "$DATA" -p 5433 -d postgres "$@"; }

if [ ! -s "$DATA/PG_VERSION" ]; then
  mkdir -p "$DATA" && chown postgres: "$DATA" && chmod 700 "$DATA"
  pg "$BIN/initdb" -D "$DATA" -U postgres -E UTF8 --locale=C.UTF-8 --auth-local=peer --auth-host=scram-sha-256 >/dev/null
  printf "listen_addresses = '127.0.0.1'\nport = 5433\nunix_socket_directories = '%s'\n" "$DATA" >> "$DATA/postgresql.conf"
fi
pg "$BIN/pg_ctl" status -D "$DATA" >/dev/null || pg "$BIN/pg_ctl" start -D "$DATA" -l "$DATA/server.log" -w -t 60 >/dev/null

[ "${1:-}" = --reset ] && sql -c "DROP DATABASE IF EXISTS gryf WITH (FORCE)"
if [ -z "$(sql -tAc "SELECT 1 FROM pg_database WHERE datname = 'gryf'")" ]; then
  [ -n "$(sql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'elmevio'")" ] || sql -c "CREATE ROLE elmevio LOGIN PASSWORD 'elmevio'"
  sql -c "CREATE DATABASE gryf OWNER elmevio"
  PGPASSWORD=elmevio "$BIN/psql" -X -q -v ON_ERROR_STOP=1 -1 "host=127.0.0.1 port=5433 dbname=gryf user=elmevio" \
    -f "$DB/schema.sql" -f "$DB/seed.sql" || { sql -c "DROP DATABASE gryf"; exit 1; }
fi
echo "PostgreSQL ready: host=127.0.0.1 port=5433 dbname=gryf user=elmevio password=elmevio (data: $DATA)"
