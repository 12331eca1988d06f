#!/usr/bin/env bash
# Builds and starts the site: the SQL Server stand-in on 127.0.0.1:1433, fastcgi-mono-server4 on
# 127.0.0.1:9000 and nginx on http://127.0.0.1:8080. Ctrl-C ends all three.
# TAQEEMI_DB names the database file (default data/taqeemi.db); a new file gets db/taqeemi.sql.
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD
db=${TAQEEMI_DB:-data/taqeemi.db}

dotnet build src/taqeemi.csproj
dotnet build stubs/SqlServer/SqlServer.csproj
mkdir -p data "$(dirname "$db")"

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait; }
trap stop EXIT
trap 'exit 0' INT TERM

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$db" db/taqeemi.sql &
pids+=($!)
until (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.2; done

fastcgi-mono-server4 /applications=/:"$top"/src/ /socket=tcp:127.0.0.1:9000 &
pids+=($!)
nginx -p "$top/" -c conf/nginx.conf -e data/nginx-error.log &
pids+=($!)

echo "taqeemi: open http://127.0.0.1:8080/aspx_pages/SignUp.aspx"
wait
