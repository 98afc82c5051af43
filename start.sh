#!/usr/bin/env bash
# Builds the web application and serves it on http://127.0.0.1:8080
# (fastcgi-mono-server4 behind nginx) until stopped.
set -e
cd "$(dirname "$0")"
service postgresql start
dotnet build -v q 001_ComDortaLioBusWeb/Com.DortaLio.Bus.Web.csproj
web="$PWD/001_ComDortaLioBusWeb"
nginx -p "$web/" -c "$PWD/nginx.conf"
trap 'nginx -p "$web/" -c "$PWD/nginx.conf" -s stop' EXIT
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:9000
