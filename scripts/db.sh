#!/usr/bin/env bash
# Creates (once) and starts a local PostgreSQL cluster on a loopback port, then creates the database named
# by $PGDATABASE (anew with --fresh, as the tests need) and loads the platform's tables, the program's schema and the seed into it.
set -euo pipefail
cd "$(dirname "$0")/.."
export PGHOST=${PGHOST:-127.0.0.1} PGPORT=${PGPORT:-55432} PGUSER=${PGUSER:-postgres} PGDATABASE=${PGDATABASE:-landanex}
export PGPASSWORD=${PGPASSWORD:-postgres} PGOPTIONS="-c client_min_messages=warning"
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | awk '{print $2}' | grep -qx fm; then
    pg_createcluster "$ver" fm -p "$PGPORT" -- --auth=trust >/dev/null
fi
pg_ctlcluster "$ver" fm start >/dev/null 2>&1 || true
for i in $(seq 30); do pg_isready -q && break; sleep 1; done
[ "${1:-}" = --fresh ] && psql -q -d postgres -c "drop database if exists $PGDATABASE with (force)"
psql -q -d postgres -tc "select 1 from pg_database where datname='$PGDATABASE'" | grep -q 1 \
    || psql -q -d postgres -c "create database $PGDATABASE"
for f in stubs/Host/sql/host.sql src/LANDANEX/sql/schema.sql src/LANDANEX/sql/seed.sql; do
    psql -q -v ON_ERROR_STOP=1 -f "$f" >/dev/null
done
