#!/usr/bin/env bash
# Installs what is missing, builds the tests (and with them both libraries) and runs them under Mono.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v ffmpeg >/dev/null \
   || [ ! -e /usr/lib/mono/4.5/WindowsBase.dll ] || [ ! -e /usr/lib/mono/4.5/Microsoft.VisualC.dll ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends \
    mono-devel libmono-windowsbase4.0-cil libmono-microsoft-visualc10.0-cil ffmpeg
fi
dotnet build tests/Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none
