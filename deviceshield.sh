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
PACKAGES="mono-complete xvfb msitools wixl postgresql slapd python3-aiosmtpd gcc cups python3"

install_missing() {
  local missing=""
  for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    echo "Installing:$missing"
    echo 'slapd slapd/no_configuration boolean true' | debconf-set-selections
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
  fi
}

build() {
  dotnet restore Deviceshield.sln -v q >/dev/null
  dotnet build Deviceshield.sln --no-restore -nologo -v q -clp:ErrorsOnly
}

# Stand-ins each command starts; a later part adds its start function to these lists.
TEST_STANDINS="start_database start_directory start_printer"
CONSOLE_STANDINS="start_database start_directory start_windowshost start_printer start_wanip"
SERVICE_STANDINS="start_database start_directory start_smtp start_windowshost install_system_service"

start_standins() {
  for s in "$@"; do "$s"; done
}

# The database "DeviceShield": PostgreSQL (own data folder under .state/pg, 127.0.0.1:54329) loaded
# from Renralio.Deviceshield.Data/sql/*.sql, reloaded from scratch when those files change, and the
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
  sum=$({ cat Renralio.Deviceshield.Data/sql/*.sql 2>/dev/null || true; } | sha1sum | cut -d' ' -f1)
  if [ "$(cat "$pg/sql.sha1" 2>/dev/null)" != "$sum" ] ||
     [ -z "$(psql_pg -tAc "SELECT 1 FROM pg_database WHERE datname = 'deviceshield'")" ]; then
    echo "Loading the database deviceshield"
    psql_pg -c "DROP DATABASE IF EXISTS deviceshield WITH (FORCE)" -c "CREATE DATABASE deviceshield"
    for f in Renralio.Deviceshield.Data/sql/*.sql; do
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

# The directory (stands in for Active Directory): Debian's slapd on 127.0.0.1:38900 serving
# stubs/Directory/deviceshield.ldif under dc=deviceshield,dc=example, loaded afresh on each start.
DIR_PORT=38900
start_directory() {
  local d=$STATE/directory
  if ! (exec 3<>/dev/tcp/127.0.0.1/$DIR_PORT) 2>/dev/null; then
    rm -rf "$d"
    mkdir -p "$d/ldap"
    sed "s#@STATE@#$d#g" stubs/Directory/slapd.conf >"$d/slapd.conf"
    slapadd -q -f "$d/slapd.conf" -l stubs/Directory/deviceshield.ldif
    slapd -f "$d/slapd.conf" -h "ldap://127.0.0.1:$DIR_PORT/"
    wait_port $DIR_PORT "slapd did not start"
  fi
}

# The SMTP server: Debian's python3-aiosmtpd on 127.0.0.1:2525, appending every mail it gets to
# .state/mails.txt.
SMTP_PORT=2525
start_smtp() {
  if ! (exec 3<>/dev/tcp/127.0.0.1/$SMTP_PORT) 2>/dev/null; then
    nohup /usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:$SMTP_PORT </dev/null >>"$STATE/mails.txt" 2>&1 &
    wait_port $SMTP_PORT "The SMTP stand-in did not start"
  fi
}

# The vendor's web page http://www.vendor.example/ip.asp (stubs/WanIp: Debian's python3 on
# 127.0.0.1:8089), which answers with the caller's address; the console reaches it as its HTTP proxy.
WANIP_PORT=8089
start_wanip() {
  if ! (exec 3<>/dev/tcp/127.0.0.1/$WANIP_PORT) 2>/dev/null; then
    nohup /usr/bin/python3 stubs/WanIp/ip_asp.py $WANIP_PORT </dev/null >>"$STATE/wanip.log" 2>&1 &
    wait_port $WANIP_PORT "The WAN address stand-in did not start"
  fi
  export http_proxy=http://127.0.0.1:$WANIP_PORT
}

wait_port() {
  for _ in $(seq 60); do
    (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
    sleep 0.5
  done
  echo "$2" >&2
  return 1
}

# The system service under mono-service in out/, its settings in the database pointing at the
# stand-ins on this machine where the console has not set them; the event log is a folder of entry
# files under .state/eventlog.
run_service() {
  local pgbin setting pid
  pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
  for setting in MailServer=127.0.0.1 MailPort=$SMTP_PORT MailAddress=admin@deviceshield.example \
      MailRequiresAuthentication=False LdapPath=LDAP://127.0.0.1:$DIR_PORT/dc=deviceshield,dc=example; do
    "$pgbin/psql" -h 127.0.0.1 -p $PG_PORT -U postgres -d deviceshield -q -v ON_ERROR_STOP=1 \
      -v name="${setting%%=*}" -v value="${setting#*=}" >/dev/null <<<"SELECT settings_SetSetting(:'name', :'value') WHERE NOT EXISTS (SELECT 1 FROM settings WHERE _name = :'name');"
  done
  if [ -f "$STATE/service.lock" ] && kill -0 "$(cat "$STATE/service.lock")" 2>/dev/null; then
    kill "$(cat "$STATE/service.lock")"
    sleep 2
  fi
  rm -f "$STATE/service.lock"
  mkdir -p "$STATE/eventlog"
  touch "$STATE/service.starting"
  MONO_EVENTLOG_TYPE=local:$STATE/eventlog mono-service -d:"$OUT" -l:"$STATE/service.lock" \
    DeviceshieldSystemService.exe
  for _ in $(seq 120); do
    find "$STATE/eventlog/DeviceShieldLog" -name '*.log' -newer "$STATE/service.starting" \
      -exec grep -l "sucessfully started" {} + 2>/dev/null | grep -q . && break
    sleep 0.5
  done
  pid=$(cat "$STATE/service.lock")
  echo "DeviceshieldSystemService runs (pid $pid); clients connect to port" \
    "$("$pgbin/psql" -h 127.0.0.1 -p $PG_PORT -U postgres -d deviceshield -tA -c "SELECT _value FROM settings WHERE _name = 'ServerPort'")."
  echo "Event log entries: $STATE/eventlog/DeviceShieldLog/*.log (one file per entry)"
  echo "Mails: $STATE/mails.txt"
  echo "Ctrl-C stops the service."
  trap 'kill $pid 2>/dev/null' INT TERM
  while kill -0 "$pid" 2>/dev/null; do sleep 1; done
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

# The printer (Mono's print preview needs an installed printer): Debian's cupsd with its own
# configuration in .state/cups on 127.0.0.1:6310 (CUPS_SERVER), one queue "Printer" that writes
# each job to .state/cups/printed/printed.ps (through the generic PostScript driver: a raw queue
# writes nothing to a file).
PRINT_PORT=6310
start_printer() {
  local c=$STATE/cups
  export CUPS_SERVER=127.0.0.1:$PRINT_PORT
  if ! (exec 3<>/dev/tcp/127.0.0.1/$PRINT_PORT) 2>/dev/null; then
    rm -rf "$c"
    mkdir -p "$c/spool/tmp" "$c/cache" "$c/state" "$c/printed"
    chmod 0777 "$c/printed"
    printf '%s\n' "ServerRoot $c" "RequestRoot $c/spool" "TempDir $c/spool/tmp" "CacheDir $c/cache" \
      "StateDir $c/state" "ErrorLog $c/error_log" "AccessLog $c/access_log" "PageLog $c/page_log" \
      "ServerBin /usr/lib/cups" "DataDir /usr/share/cups" "FileDevice Yes" "SystemGroup root" >"$c/cups-files.conf"
    printf '%s\n' "Listen 127.0.0.1:$PRINT_PORT" "DefaultAuthType None" "WebInterface No" \
      "<Location />" "Order allow,deny" "Allow 127.0.0.1" "</Location>" \
      "<Policy default>" "<Limit All>" "Order allow,deny" "Allow 127.0.0.1" "</Limit>" "</Policy>" >"$c/cupsd.conf"
    cupsd -c "$c/cupsd.conf" -s "$c/cups-files.conf"
    for _ in $(seq 60); do
      (exec 3<>/dev/tcp/127.0.0.1/$PRINT_PORT) 2>/dev/null && break
      sleep 0.5
    done
    lpadmin -p Printer -E -v "file://$c/printed/printed.ps" -m drv:///sample.drv/generic.ppd
    lpadmin -d Printer
  fi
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
    # The tests change the data; the next start of the database loads it afresh.
    trap 'rm -f "$STATE/pg/sql.sha1"' EXIT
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
    run_service
    ;;
  *)
    echo "usage: $0 test|console|service" >&2
    exit 2
    ;;
esac
