#!/bin/bash
# Builds, creates the database when it is missing, and serves the application on http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
dotnet build IxreLin.WebUI.csproj
[ -f App_Data/IxreLin.sdf ] || sqlite3 App_Data/IxreLin.sdf < App_Data/Schema.sql
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
