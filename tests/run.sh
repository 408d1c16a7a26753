#!/usr/bin/env bash
# Builds bravaTix, the gateway stand-in and the tests, and runs the tests under Mono and Xvfb.
# Accounts and the login hand-over go to a fresh folder, not to the user's own.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build tests -c Release -v q -nologo
home=$(mktemp -d)
log=$home/xunit.log
set +e
XDG_CONFIG_HOME=$home TMPDIR=$home xvfb-run -a mono --debug \
    "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/bravaTix.Tests.dll -noappdomain -parallel none "$@" | tee "$log"
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    while read total errors failed skipped; do
        echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
    done
rm -rf "$home"
exit $rc
