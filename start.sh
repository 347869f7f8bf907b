#!/usr/bin/env bash
# Builds and starts the program under Xvfb with the stand-ins from stubs/: the iTunes library file
# (the default one is made empty when missing) and the update server, reached through http_proxy.
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q >/dev/null
if [ -z "$ITUNES_LIBRARY" ] && [ ! -f ~/.itunes-stand-in/Library.txt ]; then
    mkdir -p ~/.itunes-stand-in && echo "[Library]" > ~/.itunes-stand-in/Library.txt
fi
port=${UPDATE_PORT:-8765}
python3 stubs/update-server.py "$port" "${UPDATE_VERSIONS:-stubs/versions.txt}" &
trap 'kill $!' EXIT
export http_proxy=http://127.0.0.1:$port
xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Release/net48/iTunesAssistant.exe
