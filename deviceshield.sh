#!/usr/bin/env bash
# DeviceShield: builds the solution into out/, starts the stand-ins that a command needs and runs it.
#   ./deviceshield.sh test      install, build and run every test assembly under tests/
#   ./deviceshield.sh console   install, build and start the console (under Xvfb without a display)
#   ./deviceshield.sh service   install, build and start the system service
set -euo pipefail
cd "$(dirname "$(readlink -f "$0")")"
ROOT=$PWD
OUT=$ROOT/out
STATE=$ROOT/.state
export MONO_IOMAP=all
# The state folder of the Windows hosts stand-in (stubs/WindowsHost): computers, services, admin shares.
export WINDOWSHOST_STATE=$STATE/windowshost
mkdir -p "$STATE"

# Debian packages the commands need; a later part adds its own here.
PACKAGES="mono-complete xvfb msitools wixl postgresql gcc"

install_missing() {
  local missing=""
  for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    echo "Installing:$missing"
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
  fi
}

build() {
  dotnet restore Deviceshield.sln -v q >/dev/null
  dotnet build Deviceshield.sln --no-restore -nologo -v q -clp:ErrorsOnly
}

# Stand-ins each command starts; a later part adds its start function to these lists.
TEST_STANDINS="start_database"
CONSOLE_STANDINS="start_database start_windowshost"
SERVICE_STANDINS="start_database start_windowshost install_system_service"

start_standins() {
  for s in "$@"; do "$s"; done
}

# The database "DeviceShield": PostgreSQL (own data folder under .state/pg, 127.0.0.1:54329) loaded
# from 010_RenralioDeviceshieldData/sql/*.sql, reloaded from scratch when those files change, and the
# SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330 that hands the product's calls on to it.
PG_PORT=54329
SQL_PORT=14330
start_database() {
  local pgbin pg=$STATE/pg sum
  pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
  as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
  psql_pg() { PGOPTIONS='-c client_min_messages=warning' "$pgbin/psql" -h 127.0.0.1 -p $PG_PORT -U postgres -q -v ON_ERROR_STOP=1 "$@"; }
  if [ ! -f "$pg/data/PG_VERSION" ]; then
    mkdir -p "$pg"
    [ "$(id -u)" = 0 ] && chown postgres "$pg"
    as_pg "$pgbin/initdb" -D "$pg/data" -U postgres -A trust -E UTF8 --no-locale >"$pg/initdb.log" 2>&1
    printf "listen_addresses = '127.0.0.1'\nport = %s\nunix_socket_directories = '%s'\n" \
      $PG_PORT "$pg" >>"$pg/data/postgresql.conf"
  fi
  as_pg "$pgbin/pg_ctl" -D "$pg/data" status >/dev/null 2>&1 ||
    as_pg "$pgbin/pg_ctl" -D "$pg/data" -l "$pg/postgres.log" -w start >/dev/null
  sum=$({ cat 010_RenralioDeviceshieldData/sql/*.sql 2>/dev/null || true; } | sha1sum | cut -d' ' -f1)
  if [ "$(cat "$pg/sql.sha1" 2>/dev/null)" != "$sum" ] ||
     [ -z "$(psql_pg -tAc "SELECT 1 FROM pg_database WHERE datname = 'deviceshield'")" ]; then
    echo "Loading the database deviceshield"
    psql_pg -c "DROP DATABASE IF EXISTS deviceshield WITH (FORCE)" -c "CREATE DATABASE deviceshield"
    for f in 010_RenralioDeviceshieldData/sql/*.sql; do
      [ -f "$f" ] && psql_pg -d deviceshield -f "$f"
    done
    echo "$sum" >"$pg/sql.sha1"
  fi
  if ! (exec 3<>/dev/tcp/127.0.0.1/$SQL_PORT) 2>/dev/null; then
    nohup mono "$OUT/stubs/SqlServer/SqlServer.exe" $SQL_PORT DSUser1 DB_PASSWORD_PLACEHOLDER \
      "Host=127.0.0.1;Port=$PG_PORT;Username=postgres" </dev/null >>"$STATE/sqlserver.log" 2>&1 &
    for _ in $(seq 60); do
      (exec 3<>/dev/tcp/127.0.0.1/$SQL_PORT) 2>/dev/null && return 0
      sleep 0.5
    done
    echo "The SQL Server stand-in did not start; see $STATE/sqlserver.log" >&2
    return 1
  fi
}

run_tests() {
  local runner dlls xml passed failed
  runner=$(find "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')" \
    -path '*xunit.runner.console/2.9.3/tools/net48/xunit.console.exe' | head -n 1)
  dlls=$(find tests -path '*/bin/*' -name '*.Tests.dll' -not -path '*/obj/*' | sort)
  xml=$STATE/test-results.xml
  rm -f "$xml"
  set +e
  xvfb-run -a mono "$runner" $dlls -noshadow -parallel none -xml "$xml"
  set -e
  passed=0; failed=0
  if [ -f "$xml" ]; then
    passed=$(grep -c 'result="Pass"' "$xml" || true)
    failed=$(grep -c 'result="Fail"' "$xml" || true)
  fi
  echo "$passed passed, $failed failed"
  [ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
}

# The Windows hosts (stubs/WindowsHost): the computers of the network are the folders of
# $WINDOWSHOST_STATE (domain file, services/, ADMIN$/). The first start makes a small network; this
# machine's DeviceshieldSystemService runs while the process in .state/service.lock does.
start_windowshost() {
  local c host
  host=$(hostname -s)
  if [ ! -d "$WINDOWSHOST_STATE" ]; then
    for c in PC-01:WORKGROUP PC-02:WORKGROUP PC-03:WORKGROUP SALES-01:DEVICESHIELD SALES-02:DEVICESHIELD \
        SALES-03:DEVICESHIELD SALES-04:DEVICESHIELD; do
      mkdir -p "$WINDOWSHOST_STATE/${c%%:*}/services" "$WINDOWSHOST_STATE/${c%%:*}/ADMIN\$"
      echo "${c#*:}" >"$WINDOWSHOST_STATE/${c%%:*}/domain"
    done
  fi
  mkdir -p "$WINDOWSHOST_STATE/$host/services" "$WINDOWSHOST_STATE/$host/ADMIN\$"
  ln -sfn "$STATE/service.lock" "$WINDOWSHOST_STATE/$host/DeviceshieldSystemService.pid"
}

# The system service installed in this machine's service control manager, as its installer does.
install_system_service() {
  local file
  file=$WINDOWSHOST_STATE/$(hostname -s)/services/DeviceshieldSystemService
  [ -f "$file" ] || printf 'DisplayName=DeviceshieldSystemService\nBinaryPath=%s\nType=16\nStartType=2\nErrorControl=1\nAccount=LocalSystem\nStatus=Stopped\n' \
    "$OUT/DeviceshieldSystemService.exe" >"$file"
}

case "${1:-}" in
  test)
    install_missing
    build
    start_standins $TEST_STANDINS
    run_tests
    ;;
  console)
    install_missing
    build
    start_standins $CONSOLE_STANDINS
    cd "$OUT"
    if [ -n "${DISPLAY:-}" ]; then mono Renralio.Cab.Shell.exe; else xvfb-run -a mono Renralio.Cab.Shell.exe; fi
    ;;
  service)
    install_missing
    build
    start_standins $SERVICE_STANDINS
    ;;
  *)
    echo "usage: $0 test|console|service" >&2
    exit 2
    ;;
esac
