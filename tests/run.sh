#!/usr/bin/env bash
# Builds everything and runs the tests under Mono; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export LANG=pt_BR.UTF-8 LC_CTYPE=C.UTF-8 LC_NUMERIC=C
dotnet build MDFe.sln -nologo -v q || exit 1
log=$(mktemp)
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
cmd=(mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow "$@")
if [ -z "${DISPLAY:-}" ]; then cmd=(xvfb-run -a "${cmd[@]}"); fi
"${cmd[@]}" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
total=$(grep -o 'Total: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*')
falhas=$(( $(grep -o 'Failed: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*' || echo 0) + $(grep -o 'Errors: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*' || echo 0) ))
puladas=$(grep -o 'Skipped: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*' || echo 0)
echo "$(( ${total:-0} - falhas - puladas )) passed, $falhas failed"
[ "$rc" -eq 0 ] && [ "${total:-0}" -gt 0 ]
