#!/usr/bin/env bash
# Builds the whole solution into bin/ and runs the tests under Mono (under Xvfb where no display is set).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Program.sln -c Debug -v q -nologo
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a)
# The runner runs from bin/, so that Application.StartupPath is the programs' folder, as when they run.
cp "$(dirname "$runner")"/xunit.* bin/
"${x[@]}" mono bin/xunit.console.exe bin/Program.Tests.dll -noshadow -parallel none
