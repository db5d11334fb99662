#!/bin/bash
# bash run.sh test     builds the library and runs the tests under a 32-bit Mono
# bash run.sh example  builds and runs the example under the same runtime
set -e
cd "$(dirname "$0")"
eval "$(bash .ci/mono32.sh)"
case "$1" in
  test)
    dotnet build tests/Program.Tests.csproj -c Release -nologo -v q -clp:NoSummary
    if [ -z "$MONO32" ]; then echo "no 32-bit runtime on this CPU ($(uname -m)): built, tests not run"; exit 0; fi
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe)
    set +e
    MONO_IOMAP=all $MONO32 "$runner" tests/bin/Release/net48/Program.Tests.dll -noshadow -parallel none | tee /tmp/xunit.out
    rc=${PIPESTATUS[0]}
    sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' /tmp/xunit.out |
      awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
    exit $rc ;;
  example)
    dotnet build example/Example.csproj -c Release -nologo -v q -clp:NoSummary
    if [ -z "$MONO32" ]; then echo "no 32-bit runtime on this CPU ($(uname -m))"; exit 0; fi
    MONO_IOMAP=all $MONO32 example/bin/Release/net48/Example.exe ;;
  *) echo "usage: bash run.sh test|example"; exit 2 ;;
esac
