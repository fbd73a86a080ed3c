#!/bin/sh
# Builds libwin32stub.so, the stand-in for the Windows API that NordeTia P/Invokes (see win32stub.c).
# Usage: build.sh [output directory]   (default: this directory); printers.txt is copied beside it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here}
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -Wextra -Wno-unused-parameter -o "$out/libwin32stub.so" "$here/win32stub.c" -lpthread -ldl
if [ "$out" != "$here" ]; then cp "$here/printers.txt" "$out/printers.txt"; fi
