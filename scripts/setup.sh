#!/usr/bin/env bash
# Installs what the site needs, starts PostgreSQL and creates the database with its schema.
set -e
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null \
	|| ! command -v curl >/dev/null || [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx postgresql-15 curl
fi
pg_ctlcluster 15 main start 2>/dev/null || true
until su postgres -c "psql -qtc 'SELECT 1'" >/dev/null 2>&1; do sleep 1; done
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname = 'alritra'\"" | grep -q 1 \
	|| su postgres -c "psql -qc \"CREATE ROLE alritra LOGIN PASSWORD 'alritra'\""
su postgres -c "psql -qtc \"SELECT 1 FROM pg_database WHERE datname = 'alritra'\"" | grep -q 1 \
	|| su postgres -c "psql -qc 'CREATE DATABASE alritra OWNER alritra'"
PGPASSWORD=alritra PGOPTIONS='--client-min-messages=warning' psql -q -h 127.0.0.1 -U alritra -d alritra -v ON_ERROR_STOP=1 -f db/schema.sql
