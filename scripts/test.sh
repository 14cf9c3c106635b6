#!/usr/bin/env bash
# Builds everything, starts the site on a loopback port ($TEST_PORT, 8081 unless set), runs all
# tests against it and the database, and stops the site again.
set -e
cd "$(dirname "$0")/.."
export PORT=${TEST_PORT:-8081}
bash scripts/stop.sh
trap 'bash scripts/stop.sh' EXIT
bash scripts/start.sh
ALRITRA_URL=http://127.0.0.1:$PORT dotnet test Alritra.slnx
