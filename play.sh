#!/usr/bin/env bash
# Starts the game: builds it, starts the backend stand-in on 127.0.0.1 and runs the player with
# HTTP_PROXY pointing at it (for the player alone), reading an input script or standard input.
#   bash play.sh [--data DIR] [--screen WxH] [--dont-keep-activities] [SCRIPT]
# SERVER_PORT (default 8765) and SERVER_DATA (default stubs/Server/data) choose the stand-in's port and data.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Game.csproj -nologo -v q >/dev/null
dotnet build stubs/Server/Server.csproj -nologo -v q >/dev/null
port=${SERVER_PORT:-8765}
dotnet stubs/Server/bin/Debug/net10.0/Server.dll --port "$port" --data "${SERVER_DATA:-stubs/Server/data}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && break; sleep 0.1; done
HTTP_PROXY=http://127.0.0.1:$port dotnet bin/Debug/net10.0/Game.dll "$@"
