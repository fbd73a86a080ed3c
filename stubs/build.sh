#!/bin/sh
# Builds the C# stand-ins with mcs (Mono): spooler.exe (stubs/spooler) and the status monitor KDSSTM.exe
# (stubs/status-monitor). Usage: build.sh OUTPUT_DIRECTORY (e.g. the directory of NordeTia.exe, so that
# spooler.exe finds printers.txt and KDSSTM.exe beside it).
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1"
mcs -nologo -out:"$1/spooler.exe" "$here/spooler/spooler.cs"
mcs -nologo -r:Mono.Posix -out:"$1/KDSSTM.exe" "$here/status-monitor/KDSSTM.cs"
