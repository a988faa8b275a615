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
mkdir -p "$STATE"

# Debian packages the commands need; a later part adds its own here.
PACKAGES="mono-complete xvfb msitools wixl"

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
TEST_STANDINS=""
CONSOLE_STANDINS=""
SERVICE_STANDINS=""

start_standins() {
  for s in "$@"; do "$s"; done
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
