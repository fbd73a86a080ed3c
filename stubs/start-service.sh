#!/usr/bin/env bash
# Starts NordeTia as a service under Mono (mono-service) with the stand-ins, inside the network namespace
# "nordetia" that has only loopback. Stand-ins and clients are run in the same namespace:
#   ip netns exec nordetia <command>
# Ctrl-C (or `kill -TERM` of the mono-service process) stops the service: its OnStop runs WorkerSession.Stop.
# `start-service.sh client` starts a second NordeTia beside it as a print client machine in the same namespace:
# its own host name (127.0.0.4, named nordetia-client in its hosts file: Mono resolves the machine's own name
# to the interface addresses, so the name is the address), pipes, registry, data directory and working directory (build/client), and as printers the
# connections \\<this host>\<printer> to the printers of printers.txt. Its event sinks (http port 9244, bound
# on all addresses) stay with the first NordeTia.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
out="$root/build"
work="$out"
if [ "${1:-}" = client ]; then
  work="$out/client"
  mkdir -p "$work/data"
  export NORDETIA_PIPE_DIR=/tmp/nordetia-client-pipes MONO_REGISTRY_PATH="$work/registry" NORDETIA_PRINTERS="$work/printers.txt"
  server=$(hostname)
  grep -v '^#' "$root/stubs/win32/printers.txt" | awk -F ' [|] ' -v s="$server" 'NF { printf "\\\\%s\\%s | %s | \\\\%s\\%s |\n", s, $1, $2, s, $1 }' > "$NORDETIA_PRINTERS"
  { cat /etc/hosts; echo "127.0.0.4 nordetia-client"; } > "$work/hosts"
fi
dotnet build "$root/src/NordeTia.csproj" -o "$out" -nologo -v q
# spooler.exe and the status monitor (KDSSTM.exe) stand-ins; the spooler writes the printers of
# stubs/win32/printers.txt into Mono's registry and installs the status monitor where NordeTia looks for it.
sh "$root/stubs/build.sh" "$out"
(cd "$work" && mono "$out/spooler.exe")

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
[ -e "$out/explorer" ] || cp /bin/sleep "$out/explorer"
"$out/explorer" infinity &
shell=$!
trap 'kill $shell 2>/dev/null' EXIT

cd "$work"
if [ "$work" != "$out" ]; then
  ip netns exec nordetia unshare -u -m sh -c "hostname 127.0.0.4 && mount --bind hosts /etc/hosts && mount --bind data '$data' &&
    exec env MONO_THREADS_PER_CPU=50 mono-service --no-daemon -l:NordeTia.lock ../NordeTia.exe"
else
  ip netns exec nordetia env MONO_THREADS_PER_CPU=50 mono-service --no-daemon -l:"$out/NordeTia.lock" NordeTia.exe
fi
