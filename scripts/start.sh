#!/usr/bin/env bash
# Starts the programs: PostgreSQL with the schema and seed, a directory (slapd), then the web console
# and the survey app, each served by fastcgi-mono-server4 behind nginx on 127.0.0.1.
# Ports: scripts/settings.sh.
# Options: --no-build (use the last build), --reset (drop the database and load schema and seed again).
# Stop them with scripts/stop.sh.
set -euo pipefail
. "$(dirname "$0")/settings.sh"
cd "$ROOT"
build=1; reset=0
for a in "$@"; do case $a in --no-build) build=0;; --reset) reset=1;; esac; done
[ $build = 0 ] || dotnet build GALVARA.slnx -nologo -v q
mkdir -p "$RUN_DIR/logs" "$RUN_DIR/afs" "$RUN_DIR/nginx"

# PostgreSQL in a folder of its own
pgdata=$RUN_DIR/pg
if [ ! -f "$pgdata/PG_VERSION" ]; then
    mkdir -p "$pgdata"
    [ "$(id -u)" != 0 ] || chown postgres "$pgdata"
    as_postgres "$PG_BIN/initdb" -D "$pgdata" -A trust -U postgres > "$RUN_DIR/logs/initdb.log"
fi
as_postgres "$PG_BIN/pg_ctl" -D "$pgdata" -l "$pgdata/postgres.log" -w \
    -o "-p $PG_PORT -c listen_addresses=127.0.0.1 -k /tmp" start > /dev/null
psql="psql -h 127.0.0.1 -p $PG_PORT -U postgres -v ON_ERROR_STOP=1 -q"
[ $reset = 0 ] || $psql -d postgres -c "drop database if exists $DB_NAME"
if ! $psql -d postgres -tAc "select 1 from pg_database where datname = '$DB_NAME'" | grep -q 1; then
    $psql -d postgres -c "create database $DB_NAME"
    sql=Renlaza.GALVARA.Business.Rules/sql
    $psql -d $DB_NAME -f $sql/schema.sql
    $psql -d $DB_NAME -v afs_url="$AFS_URL" -v afs_dir="$RUN_DIR/afs" -v smtp_port="$SMTP_PORT" -f $sql/seed.sql
fi

# Directory (slapd) in a folder of its own, holding one entry that a try can sign in with (README)
ldap=$RUN_DIR/ldap
if [ ! -f "$ldap/slapd.conf" ]; then
    mkdir -p "$ldap/data"
    cat > "$ldap/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
pidfile $ldap/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "dc=example,dc=test"
directory $ldap/data
CONF
    slapadd -f "$ldap/slapd.conf" <<LDIF
dn: dc=example,dc=test
objectClass: domain
dc: example

dn: uid=jane@people,dc=example,dc=test
objectClass: account
objectClass: simpleSecurityObject
uid: jane@people
userPassword: jane
LDIF
fi
slapd -f "$ldap/slapd.conf" -h "ldap://127.0.0.1:$LDAP_PORT/"

# Web roots: a copy of each app's src/ without the .cs files (ASP.NET would compile App_Code/*.cs again, beside the same types in the dll), with the build's bin/
deploy() { # name, part folder, fastcgi port
    local www=$RUN_DIR/www/$1 pidfile=$RUN_DIR/$1-fcgi.pid
    [ ! -f "$pidfile" ] || kill "$(cat "$pidfile")" 2>/dev/null || true
    rm -rf "$www" && mkdir -p "$www/bin"
    tar -C "$2/src" --exclude='*.cs' -cf - . | tar -C "$www" -xf -
    cp "$2"/bin/Debug/net48/*.dll "$www/bin/"
    write_factory_file "$www"
    [ "$1" != console ] || sed -i "s|key=\"urlSurvey\" value=\"[^\"]*\"|key=\"urlSurvey\" value=\"${SURVEY_URL}SurveyUser.aspx\"|" "$www/web.config"
    nohup fastcgi-mono-server4 /applications=/:"$www"/ /socket=tcp:127.0.0.1:"$3" \
        > "$RUN_DIR/logs/$1.log" 2>&1 &
    echo $! > "$pidfile"
}
deploy console Renlaza.GALVARA.Web.Console "$CONSOLE_FCGI_PORT"
deploy survey Renlaza.GALVARA.Web.SurveyUser "$SURVEY_FCGI_PORT"

server() { # port, web root, fastcgi port, start page
    cat <<CONF
    server {
        listen 127.0.0.1:$1;
        root $2;
        location /afs/ { alias $RUN_DIR/afs/; }
        location = / { rewrite ^ /$4 last; }
        location / {
            fastcgi_pass 127.0.0.1:$3;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
CONF
}
cat > "$RUN_DIR/nginx.conf" <<CONF
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/logs/nginx-error.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log $RUN_DIR/logs/nginx-access.log;
    client_max_body_size 20m;
    client_body_temp_path $RUN_DIR/nginx/body;
    fastcgi_temp_path $RUN_DIR/nginx/fastcgi;
    proxy_temp_path $RUN_DIR/nginx/proxy;
    uwsgi_temp_path $RUN_DIR/nginx/uwsgi;
    scgi_temp_path $RUN_DIR/nginx/scgi;
$(server "$CONSOLE_PORT" "$RUN_DIR/www/console" "$CONSOLE_FCGI_PORT" Index.aspx)
$(server "$SURVEY_PORT" "$RUN_DIR/www/survey" "$SURVEY_FCGI_PORT" Pages/Default.aspx)
}
CONF
[ ! -f "$RUN_DIR/nginx.pid" ] || nginx -c "$RUN_DIR/nginx.conf" -s stop 2>/dev/null || true
nginx -c "$RUN_DIR/nginx.conf"

# The first request of each app compiles its pages: wait for both to answer.
for url in "$CONSOLE_URL" "$SURVEY_URL"; do
    for _ in $(seq 120); do
        code=$(curl -s -o /dev/null -w '%{http_code}' "$url" || true)
        case $code in 000|502|503|504) ;; *) break;; esac
        sleep 1
    done
done
cat <<MSG
Web console:  ${CONSOLE_URL}   (first sign-in: admin / admin)
Survey app:   ${SURVEY_URL}SurveyUser.aspx?sid=<survey id>&x=<encrypted station alias>
File store:   $AFS_URL
Directory:    ldap://127.0.0.1:$LDAP_PORT/   (entry uid=jane@people,dc=example,dc=test, password jane)
Stop them with: scripts/stop.sh
MSG
