#!/usr/bin/env bash
# Starts the ND6 device stand-in (stubs/ND6Device) on one end of a socat pty pair and HelloAloha3
# on the other end, with the modem-line shim (stubs/ttyshim). Needs a display (DISPLAY) and a
# build (dotnet build HelloAloha3.sln). Then type commands for the stand-in:
#   call NUMBER | offhook | onhook | unanswered | state | quit
# usage: stubs/start-device.sh [auto]
#   default: the program's port is set to /tmp/nd6-app;
#   auto:    the pty is linked as /dev/ttyUSB90 (needs root) and the port is left to automatic.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
app=$top/HelloAloha3/bin/Debug/net48
if [ "$1" = auto ]; then link=/dev/ttyUSB90; port=; else link=/tmp/nd6-app; port=$link; fi

socat pty,raw,echo=0,link=$link pty,raw,echo=0,link=/tmp/nd6-dev &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
while [ ! -e /tmp/nd6-dev ] || [ ! -e $link ]; do sleep 0.1; done

ini=$app/HelloAloha3.ini
touch "$ini"
grep -q '^\[Settings\]' "$ini" || printf '[Settings]\n' >> "$ini"
if grep -q '^AlohaND6Port=' "$ini"; then sed -i "s|^AlohaND6Port=.*|AlohaND6Port=$port|" "$ini"
else sed -i "s|^\[Settings\]|[Settings]\nAlohaND6Port=$port|" "$ini"; fi

(cd "$app" && LD_PRELOAD=$top/stubs/bin/libttyshim.so exec mono HelloAloha3.exe) &
app_pid=$!
trap 'kill $socat_pid $app_pid 2>/dev/null' EXIT
mono "$top/stubs/ND6Device/bin/Debug/net48/ND6Device.exe" /tmp/nd6-dev
