#!/usr/bin/env bash
# Builds every part (Zalrilia.slnx) and runs the tests under Mono. README: "Build and test".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Zalrilia.slnx -c Release -nologo -clp:ErrorsOnly
out=tests/Zalrilia.Tests/bin/Release/net48
native=$(ls -d ~/.nuget/packages/sqlitepclraw.lib.e_sqlite3/2.1.11/runtimes/linux-$(uname -m | sed 's/x86_64/x64/;s/aarch64/arm64/')/native 2>/dev/null || true)
export MONO_IOMAP=all LD_LIBRARY_PATH="${native}${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
log=$(mktemp)
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe "$out/Zalrilia.Tests.dll" -parallel none "$@" | tee "$log"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -1 |
  { read -r total errors failed skipped; echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; }
