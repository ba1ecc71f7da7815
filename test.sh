#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb with Mono.
set -u
cd "$(dirname "$0")"
export LANG=tr_TR.UTF-8 MONO_IOMAP=all
if ! dotnet build tests/EVVOLIN.Tests.csproj -nologo -v q; then
    echo "0 passed, 1 failed"
    exit 1
fi
out=$(xvfb-run -a -s "-screen 0 1280x1024x24" mono tests/bin/Debug/xunit.console.exe tests/bin/Debug/EVVOLIN.Tests.dll -noshadow -parallel none 2>&1)
rc=$?
echo "$out"
summary=$(echo "$out" | grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE "[0-9]+" | tr '\n' ' ')"
if [ -z "${total:-}" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
[ "$rc" -eq 0 ] && [ $((errors + failed)) -eq 0 ]
