#!/usr/bin/env bash
# Builds the program and the SQL Server stand-in, starts the stand-in on 127.0.0.1,14330 with this
# financial year's database (a year starting in April) and the transfer database Remote (with the rows
# of data/Remote-rows.sql when there is one) kept in data/, and the update server stand-in on
# 127.0.0.1:14380 serving data/updates, then starts the program on the current display (DISPLAY must be
# set) with http_proxy pointing at the update server.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src
dotnet build -c Release stubs/SqlServer
dotnet build -c Release stubs/UpdateServer
m=$((10#$(date +%m))); y=$((10#$(date +%y)))
if ((m < 4)); then y=$((y - 1)); fi
db=$(printf "Accounts%02d%02d" $y $(((y + 1) % 100)))
mkdir -p data
rows=data/Remote-rows.sql; [[ -f $rows ]] || rows=
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 14330 --data data --login sa:Sa-Pass1 \
  --db "$db=src/Database/Accounts.sql" --db "Remote=stubs/SqlServer/Remote.sql;$rows" > data/server.log 2>&1 &
server=$!
mkdir -p data/updates
dotnet stubs/UpdateServer/bin/Release/net10.0/UpdateServer.dll --port 14380 --folder data/updates > data/updates.log 2>&1 &
updates=$!
trap 'kill $server $updates' EXIT
until grep -q listening data/server.log && grep -q listening data/updates.log; do kill -0 $server $updates; sleep 0.2; done
http_proxy=http://127.0.0.1:14380 MONO_IOMAP=all mono src/bin/Debug/net48/ZalreNor.exe
