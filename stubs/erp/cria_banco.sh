#!/bin/sh
# Stand-in for the ERP's Informix database: creates a PostgreSQL database with the program's
# mdfe* tables and the ERP tables the plug-in reads, with sample rows.
# Run as root. Usage: cria_banco.sh [DBNAME]   (default mdfe; drops and recreates it)
set -e
DB=${1:-mdfe}
AQUI=$(cd "$(dirname "$0")" && pwd)
RAIZ=$(cd "$AQUI/../.." && pwd)

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start

su_pg() { runuser -u postgres -- env PGOPTIONS="-c client_min_messages=warning" "$@"; }

if [ -z "$(su_pg psql -Atc "select 1 from pg_roles where rolname = 'mdfe'")" ]; then
    su_pg psql -qc "create role mdfe"
fi
su_pg psql -qc "alter role mdfe login createdb password 'mdfe'"

if ! grep -q '^\[mdfe\]' /etc/odbc.ini 2>/dev/null; then
    cat "$AQUI/odbc.ini" >> /etc/odbc.ini
fi

su_pg psql -qc "drop database if exists \"$DB\" with (force)"
su_pg psql -qc "create database \"$DB\" owner mdfe encoding 'UTF8' template template0"
su_pg psql -qc "alter database \"$DB\" set datestyle to 'ISO, DMY'"

export PGPASSWORD=mdfe PGCLIENTENCODING=UTF8
psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U mdfe -d "$DB" -f "$RAIZ/001_EmissorMDFe/sql/mdfe.sql"
psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U mdfe -d "$DB" -f "$AQUI/erp.sql"
echo "banco $DB criado"
