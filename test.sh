#!/usr/bin/env bash
# Builds the solution and runs every test under Xvfb with xunit's console runner on Mono.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build RoboCupGUI.slnx -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
timeout 1200 xvfb-run -a -s "-screen 0 1600x1200x24" mono "$runner" tests/RoboCupGUI.Tests/bin/Debug/net48/RoboCupGUI.Tests.dll -noshadow 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
if [ -z "$summary" ]; then echo "no test ran"; exit 1; fi
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
echo "xunit: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit "$rc"
