#!/usr/bin/env bash
# Sets up, builds and serves the site at http://127.0.0.1:$PORT/ (8080 unless set) through nginx
# and fastcgi-mono-server4, in the background; scripts/stop.sh stops it.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build 003_AlritraWeb/Alritra.Web.csproj
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
RUN=/tmp/alritra-$PORT
mkdir -p $RUN
sed -e "s#@PORT@#$PORT#; s#@FCGI_PORT@#$FCGI_PORT#; s#@ROOT@#$PWD/003_AlritraWeb/src#; s#@RUN@#$RUN#" config/nginx.conf > $RUN/nginx.conf
MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:$PWD/003_AlritraWeb/src /socket=tcp:127.0.0.1:$FCGI_PORT > $RUN/mono.log 2>&1 < /dev/null &
echo $! > $RUN/mono.pid
nginx -c $RUN/nginx.conf
until curl -sf -o /dev/null http://127.0.0.1:$PORT/default.aspx; do sleep 1; done
echo "Serving http://127.0.0.1:$PORT/"
