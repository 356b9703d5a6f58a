#!/bin/bash
# Installiert, was fehlt, baut alles, startet den lokalen WFS und führt die Tests aus
set -e
cd "$(dirname "$0")/.."
if ! dpkg -s mono-complete xvfb cgi-mapserver lighttpd >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb cgi-mapserver lighttpd
fi
dotnet build tests/OKSTRAWerkzeug.Tests.csproj
stubs/wfs/start.sh
pakete=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$pakete/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/OKSTRAWerkzeug.Tests.dll -parallel none -noshadow
