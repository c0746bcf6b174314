#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, starts the SQL Server stand-in on a free port with
# a fresh data folder and the test databases, then runs the tests with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/ZalreNor.Tests
dotnet build -c Release stubs/SqlServer
dotnet build -c Release stubs/UpdateServer
data=$(mktemp -d)
port=$((20000 + RANDOM % 20000))
dbs=(--db Remote=stubs/SqlServer/Remote.sql)
for year in 1617 1819 1920 2021 2122 2223 2324 2425 2526; do dbs+=(--db "Test$year=src/Database/Accounts.sql"); done
dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port $port --data "$data" --login sa:Test-Pass1 "${dbs[@]}" > "$data/server.log" 2>&1 &
server=$!
mkdir "$data/updates"
dotnet stubs/UpdateServer/bin/Release/net10.0/UpdateServer.dll --port $((port + 1)) --folder "$data/updates" > "$data/updates.log" 2>&1 &
updates=$!
trap 'kill $server $updates; rm -rf "$data"' EXIT
until grep -q listening "$data/server.log" && grep -q listening "$data/updates.log"; do kill -0 $server $updates; sleep 0.2; done
export http_proxy="http://127.0.0.1:$((port + 1))" ZALRENOR_UPDATES="$data/updates"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
ZALRENOR_SQL="127.0.0.1,$port" MONO_IOMAP=all timeout 1800 xvfb-run -a mono "$runner" tests/ZalreNor.Tests/bin/Debug/net48/ZalreNor.Tests.dll -noshadow
