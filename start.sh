#!/usr/bin/env bash
# Builds the program and starts it on the current display (DISPLAY must be set).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src
MONO_IOMAP=all exec mono src/bin/Debug/net48/ZalreNor.exe
