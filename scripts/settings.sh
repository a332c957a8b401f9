# Settings of the start, stop and test scripts: every port is a setting (override any of them in the environment).
: "${PG_PORT:=55432}"           # PostgreSQL, on 127.0.0.1
: "${CONSOLE_PORT:=8080}"       # web console, through nginx
: "${SURVEY_PORT:=8081}"        # survey web app, through nginx
: "${CONSOLE_FCGI_PORT:=9001}"  # fastcgi-mono-server4 of the console
: "${SURVEY_FCGI_PORT:=9002}"   # fastcgi-mono-server4 of the survey app
: "${SMTP_PORT:=2525}"          # mail server that the seed names (127.0.0.1)
: "${LDAP_PORT:=3890}"          # directory (slapd) for directory sign-in, on 127.0.0.1
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
: "${RUN_DIR:=$ROOT/.run}"      # database, web roots, file store, logs
PG_BIN=/usr/lib/postgresql/15/bin
DB_NAME=galvara
CONNECTION="Host=127.0.0.1;Port=$PG_PORT;Database=$DB_NAME;Username=postgres"
CONSOLE_URL="http://127.0.0.1:$CONSOLE_PORT/"
SURVEY_URL="http://127.0.0.1:$SURVEY_PORT/"
AFS_URL="${CONSOLE_URL}afs/"
export MONO_IOMAP=all

# Runs a command as the postgres user when run as root (PostgreSQL refuses root), else as is.
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

# Writes the facade's factory file (GALVARA.Business.Facade.xml) into the folder $1.
write_factory_file() {
    cat > "$1/GALVARA.Business.Facade.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<ObjectFactories default="GALVARA">
  <ObjectFactory ServerLocation="GALVARA" ConnectionString="$CONNECTION" />
</ObjectFactories>
XML
}
