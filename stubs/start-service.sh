#!/usr/bin/env bash
# Starts NordeTia as a service under Mono (mono-service) with the stand-ins, inside the network namespace
# "nordetia" that has only loopback (PLAN.md). Stand-ins and clients are run in the same namespace:
#   ip netns exec nordetia <command>
# Ctrl-C (or `kill -TERM` of the mono-service process) stops the service: its OnStop runs WorkerSession.Stop.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
out="$root/build"
dotnet build "$root/src/NordeTia.csproj" -o "$out" -nologo -v q
# spooler.exe and the status monitor (KDSSTM.exe) stand-ins; the spooler writes the printers of
# stubs/win32/printers.txt into Mono's registry and installs the status monitor where NordeTia looks for it.
sh "$root/stubs/build.sh" "$out"
(cd "$out" && mono spooler.exe)

# The service's data directory is CommonApplicationData + "\NordeTia"; under Mono CommonApplicationData is
# /usr/share and "\" is part of the file name, so log4net.xml goes to the literal path below.
data='/usr/share\NordeTia'
mkdir -p "$data"
cp "$root/src/log4net.xml" "$data\\log4net.xml"

# Network namespace with only loopback, and a multicast route for WS-Discovery.
ip netns list | grep -qw nordetia || ip netns add nordetia
ip netns exec nordetia ip link set lo up
ip netns exec nordetia ip route replace 224.0.0.0/4 dev lo

# The logged-on user's shell: NordeTia finds the user's session through a process named "explorer".
cp /bin/sleep "$out/explorer"
"$out/explorer" infinity &
shell=$!
trap 'kill $shell 2>/dev/null' EXIT

cd "$out"
ip netns exec nordetia env MONO_THREADS_PER_CPU=50 mono-service --no-daemon -l:"$out/NordeTia.lock" NordeTia.exe
