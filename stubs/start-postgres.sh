#!/usr/bin/env bash
# Stand-in for the Oracle server: starts this machine's PostgreSQL (Debian's postgresql package,
# installed where missing), which the Oracle driver stand-in in stubs/Oracle.ManagedDataAccess hands
# the task's SQL on to, and creates, if absent, the login role and the database that the tests and
# the example use. Safe to run twice.
set -euo pipefail

ROLE=plugin
PASSWORD=plugin
DATABASE=plugin

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi

version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | awk '{print $1" "$2}' | grep -qx "$version main" || pg_createcluster "$version" main
pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start

as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = '$ROLE'")" = 1 ] ||
  as_postgres -c "CREATE ROLE $ROLE LOGIN PASSWORD '$PASSWORD'"
[ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$DATABASE'")" = 1 ] ||
  as_postgres -c "CREATE DATABASE $DATABASE OWNER $ROLE"
port=$(as_postgres -c "SHOW port")
echo "PostgreSQL $version on 127.0.0.1:$port, database '$DATABASE', user '$ROLE', password '$PASSWORD'"
