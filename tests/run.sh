#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/ZalreNor.Tests
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/ZalreNor.Tests/bin/Debug/net48/ZalreNor.Tests.dll -noshadow
