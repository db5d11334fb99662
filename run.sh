#!/bin/bash
# bash run.sh test     builds the library and runs the tests under a 32-bit Mono
# bash run.sh example  builds and runs the example under the same runtime
set -e
cd "$(dirname "$0")"
eval "$(bash .ci/mono32.sh)"
case "$1" in
  test)
    dotnet build tests/Program.Tests.csproj -c Release -nologo -v q
    if [ -z "$MONO32" ]; then echo "no 32-bit runtime on this CPU ($(uname -m)): built, tests not run"; exit 0; fi
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe)
    MONO_IOMAP=all $MONO32 "$runner" tests/bin/Release/net48/Program.Tests.dll -noshadow -parallel none ;;
  example)
    dotnet build example/Example.csproj -c Release -nologo -v q
    if [ -z "$MONO32" ]; then echo "no 32-bit runtime on this CPU ($(uname -m))"; exit 0; fi
    MONO_IOMAP=all $MONO32 example/bin/Release/net48/Example.exe ;;
  *) echo "usage: bash run.sh test|example"; exit 2 ;;
esac
