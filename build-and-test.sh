#!/usr/bin/env bash
# Builds the whole solution, then runs the xunit tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AdminConsole.sln -nologo -v:q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none "$@"
