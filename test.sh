#!/usr/bin/env bash
# Builds every part and runs all tests under Mono (WinForms under Xvfb). Results: TestResults/results.xml
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Komnicator.sln -nologo -v q
mkdir -p TestResults
export MONO_IOMAP=all
# The client keeps its store and profile under XDG_DATA_HOME: the tests use a fresh folder of their own.
export XDG_DATA_HOME="$(mktemp -d)"
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/Tests.dll -noshadow -parallel none -xml TestResults/results.xml
