#!/usr/bin/env bash
# Stops the site that scripts/start.sh started on $PORT (8080 unless set).
RUN=/tmp/alritra-${PORT:-8080}
nginx -c $RUN/nginx.conf -s stop 2>/dev/null
[ -f $RUN/mono.pid ] && kill -- -$(cat $RUN/mono.pid) 2>/dev/null
rm -f $RUN/mono.pid
true
