#!/bin/sh
# ./build.sh        builds everything in Enterprise.sln (all output in bin/)
# ./build.sh test   builds, then runs every test project under mono
set -e
cd "$(dirname "$0")"
dotnet build Enterprise.sln -nologo -v q -clp:ErrorsOnly
if [ "$1" = test ]; then
  runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
  MONO_IOMAP=all xvfb-run -a mono "$runner" tests/*/bin/Debug/*.Tests.dll -parallel none
fi
