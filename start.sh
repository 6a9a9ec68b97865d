#!/usr/bin/env bash
# Starts the SQL Server stand-in, the ASP.NET host and nginx: http://127.0.0.1:8080/Dashboard.aspx
set -e
cd "$(dirname "$0")"
dotnet build src
dotnet build stubs/SqlServer
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll db/Tourism.sql &
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
wait
