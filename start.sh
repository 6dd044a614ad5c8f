#!/bin/bash
# Starts DMS_v2 with what it needs (setup.sh: database, printer, IP address stand-in, build), on
# this desktop or, where there is none, on a virtual one (Xvfb :99).
set -e
cd "$(dirname "$0")"
bash setup.sh
if [ -z "$DISPLAY" ]; then
	export DISPLAY=:99
	pgrep -x Xvfb >/dev/null || (Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &)
	sleep 1
fi
cd bin && exec mono DMS_v2.exe
