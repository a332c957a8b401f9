#!/usr/bin/env bash
# Stops what scripts/start.sh started.
. "$(dirname "$0")/settings.sh"
[ ! -f "$RUN_DIR/nginx.pid" ] || nginx -c "$RUN_DIR/nginx.conf" -s stop 2>/dev/null
for f in "$RUN_DIR"/*-fcgi.pid; do [ ! -f "$f" ] || { kill "$(cat "$f")" 2>/dev/null; rm -f "$f"; }; done
[ ! -f "$RUN_DIR/ldap/slapd.pid" ] || kill "$(cat "$RUN_DIR/ldap/slapd.pid")" 2>/dev/null
[ ! -f "$RUN_DIR/pg/postmaster.pid" ] || as_postgres "$PG_BIN/pg_ctl" -D "$RUN_DIR/pg" -m fast stop > /dev/null
exit 0
