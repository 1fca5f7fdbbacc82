#!/usr/bin/env bash
# Starts the program with the stand-in radio (stubs/radio.py) on /dev/ttyUSB9, its memory kept in
# radio.bin (or the file named by RADIO_MEMORY). Under Xvfb when no display is set.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
dotnet build src/Q1.csproj -nologo -v q
python3 stubs/radio.py "${RADIO_MEMORY:-radio.bin}" /dev/ttyUSB9 &
trap "kill $!" EXIT
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/modemlines.so"
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono Q1.exe; else xvfb-run -a mono Q1.exe; fi
