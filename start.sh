#!/bin/bash
# Builds src and serves it: fastcgi-mono-server4 on 127.0.0.1:9001 behind nginx on 127.0.0.1:8080.
# Run ./setup.sh first. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9001 &
nginx -c "$PWD/nginx.conf" &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
echo "Services at http://127.0.0.1:8080/ (API at http://127.0.0.1:8080/api/<Name>Table)"
wait
