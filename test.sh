#!/bin/bash
# Builds the program and the tests, then runs every test under Mono in a virtual X display.
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -c Release -nologo -v q
MONO_IOMAP=all xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/bin/Release/net48/Tests.dll -noshadow -parallel none "$@"
