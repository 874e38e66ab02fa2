#!/usr/bin/env bash
# Stand-in for a UT61E meter on a serial cable. Makes a linked pair of pseudo-terminals with
# socat: PORT is the program's end (give it as the meter's COM port, 19200 baud), DEVICE the
# meter's end. Then writes each reading of FRAMES (default: frames.txt beside this script; "-"
# reads them once from standard input) to DEVICE with CRLF, one every 500 ms, over and over
# until stopped. The program must run with libptyserial.so preloaded (see ptyserial.c).
#
# Usage: serial-meter.sh [FRAMES|-] [PORT] [DEVICE]
#        defaults: frames.txt /tmp/ttyMETER PORT-dev
set -euo pipefail

frames=${1:-$(dirname "$0")/frames.txt}
port=${2:-/tmp/ttyMETER}
device=${3:-$port-dev}

lines=()
while IFS= read -r line || [ -n "$line" ]; do
	line=${line%$'\r'}
	[ -z "$line" ] || [ "${line:0:1}" = "#" ] || lines+=("$line")
done < <(if [ "$frames" = "-" ]; then cat; else cat "$frames"; fi)
if [ ${#lines[@]} -eq 0 ]; then
	echo "serial-meter.sh: no readings in $frames" >&2
	exit 1
fi

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$device" &
socat_pid=$!
trap 'kill "$socat_pid" 2>/dev/null; wait "$socat_pid" 2>/dev/null' EXIT
trap 'exit 0' INT TERM

for _ in $(seq 50); do
	[ -e "$port" ] && [ -e "$device" ] && break
	sleep 0.1
done
exec 3>"$device"
echo "serial-meter.sh: meter on $port (device end $device)" >&2

while true; do
	for line in "${lines[@]}"; do
		printf '%s\r\n' "$line" >&3
		sleep 0.5
	done
done
