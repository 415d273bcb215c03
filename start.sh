#!/usr/bin/env bash
# Starts the game on an 800x480 screen under Xvfb, with the stand-in server (stubs/Server) as its
# HTTP proxy, and stops the server when the game ends. PORT sets the server's port (8580); the
# arguments go to the server (README, "Stand-in server").
set -e
cd "$(dirname "$0")"
dotnet build stubs/Server -v q -nologo
dotnet build 005_SpaceKitty -v q -nologo

port=${PORT:-8580}
ca=$(mktemp)
dotnet stubs/Server/bin/Debug/net10.0/SpaceKitty.Server.dll --port "$port" --ca "$ca" "$@" &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$ca"' EXIT
# The server writes its authority once it listens.
until [ -s "$ca" ]; do kill -0 $server; sleep 0.2; done

http_proxy=http://127.0.0.1:$port https_proxy=http://127.0.0.1:$port SSL_CERT_FILE=$ca ALSOFT_DRIVERS=null \
    xvfb-run -a -s "-screen 0 800x480x24" dotnet 005_SpaceKitty/bin/Debug/net10.0/SpaceKitty.dll
