#!/bin/bash
# Runs a command with the stand-in web server (site/server.py) serving on 127.0.0.1:$STUB_PORT
# (default 8931) and http_proxy pointing at it, then stops the server and exits with the
# command's status. Examples:
#   stubs/with-stubs.sh xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/uTube_Grab_Manager.Tests.dll
#   cd bin && /path/stubs/with-stubs.sh xvfb-run -a mono uTube_Grab_Manager.exe
# If something already answers on the port (e.g. a leftover server), it refuses and exits 2
# rather than reuse a server it did not start. Server log: $STUB_LOG if set, else stderr.
# Note: the program's licence service URL names port 8931, so change STUB_PORT only for tests
# that do not need it.
[ $# -gt 0 ] || { echo "usage: $0 command [args...]" >&2; exit 2; }
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
port=${STUB_PORT:-8931}
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if answers; then
    echo "with-stubs: port $port on 127.0.0.1 is already in use (a leftover server.py?); stop it or set STUB_PORT" >&2
    exit 2
fi
if [ -n "${STUB_LOG:-}" ]; then
    python3 "$here/site/server.py" --port "$port" 2>>"$STUB_LOG" &
else
    python3 "$here/site/server.py" --port "$port" &
fi
server=$!
trap 'kill "$server" 2>/dev/null; wait "$server" 2>/dev/null' EXIT
trap 'exit 130' INT
trap 'exit 143' TERM
for _ in $(seq 100); do
    answers && break
    kill -0 "$server" 2>/dev/null || { echo "with-stubs: server.py failed to start" >&2; exit 2; }
    sleep 0.1
done
answers || { echo "with-stubs: server.py did not answer on port $port" >&2; exit 2; }
export http_proxy="http://127.0.0.1:$port" HTTP_PROXY="http://127.0.0.1:$port"
export no_proxy="localhost,127.0.0.1" NO_PROXY="localhost,127.0.0.1" MONO_IOMAP=all
"$@"
exit $?
