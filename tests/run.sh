#!/usr/bin/env bash
# Builds the program, the TeeChart stand-in and the tests, then runs every test under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build thermograph.Tests.csproj -nologo -v q
cd run/Bin
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe thermograph.Tests.dll
