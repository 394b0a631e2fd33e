#!/bin/sh
# Stand-in for the update server: serves the newest version (the file version.txt in folder $2,
# stubs/update by default) over HTTP on 127.0.0.1, port $1 (8765 by default).
cd "${2:-$(dirname "$0")/update}" && exec python3 -m http.server "${1:-8765}" --bind 127.0.0.1
