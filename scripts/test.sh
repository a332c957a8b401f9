#!/usr/bin/env bash
# Builds everything and runs the tests against a fresh database and the running web apps, on ports of
# their own (so a running start does not disturb them); stops what it started.
export PG_PORT=${TEST_PG_PORT:-55433} CONSOLE_PORT=${TEST_CONSOLE_PORT:-8090} SURVEY_PORT=${TEST_SURVEY_PORT:-8091}
export CONSOLE_FCGI_PORT=${TEST_CONSOLE_FCGI_PORT:-9011} SURVEY_FCGI_PORT=${TEST_SURVEY_FCGI_PORT:-9012}
export SMTP_PORT=${TEST_SMTP_PORT:-2526} LDAP_PORT=${TEST_LDAP_PORT:-3891}
. "$(dirname "$0")/settings.sh"
export RUN_DIR=$ROOT/.run/test
cd "$ROOT"
dotnet build GALVARA.slnx -nologo -v q || exit 1
trap scripts/stop.sh EXIT
scripts/start.sh --no-build --reset || exit 1
write_factory_file tests/bin/Debug/net48
export GALVARA_CONNECTION=$CONNECTION GALVARA_CONSOLE_URL=$CONSOLE_URL GALVARA_SURVEY_URL=$SURVEY_URL GALVARA_SMTP_PORT=$SMTP_PORT GALVARA_LDAP_PORT=$LDAP_PORT
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/bin/Debug/net48/Tests.dll -parallel none "$@"
