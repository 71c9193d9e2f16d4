#!/usr/bin/env bash
# Installs PostgreSQL 15 when missing, starts it, and loads DataAccessComponent's schema into a fresh database:
# database and role "countwidget" (password "countwidget") on 127.0.0.1:5432, the connection string the
# programs' config files name. Run as root; running it again drops the database and loads it anew.
set -euo pipefail
cd "$(dirname "$0")/.."

if [ ! -x /usr/lib/postgresql/15/bin/postgres ] || ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql-15 >/dev/null
fi
pg_lsclusters -h | grep -q '^15 \+main ' || pg_createcluster 15 main >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start

as_postgres() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
as_postgres -c "DROP DATABASE IF EXISTS countwidget WITH (FORCE)"
as_postgres -c "DO \$\$ BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'countwidget') THEN CREATE ROLE countwidget LOGIN; END IF;
    ALTER ROLE countwidget PASSWORD 'countwidget';
END \$\$"
as_postgres -c "CREATE DATABASE countwidget OWNER countwidget"
PGPASSWORD=countwidget psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U countwidget -d countwidget \
    -f DataAccessComponent/sql/schema.sql >/dev/null
echo "database countwidget loaded on 127.0.0.1:5432"
