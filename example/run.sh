#!/bin/bash
# Runs the example (README "Example"): builds it, starts the stand-ins (stubs/Servers) unless something already
# listens on their port 44310, runs example/bin/Example.exe under Mono and stops the stand-ins it started.
# Needs the test certificates: stubs/certs.sh (as root), once.
set -e
cd "$(dirname "$0")/.."
dotnet build -nologo -v q example/Example.csproj
if ! (exec 3<>/dev/tcp/localhost/44310) 2>/dev/null; then
  dotnet build -nologo -v q stubs/Servers/Servers.csproj
  mono stubs/Servers/bin/Servers.exe >/dev/null &
  trap "kill $! 2>/dev/null" EXIT
  for i in $(seq 60); do (exec 3<>/dev/tcp/localhost/44310) 2>/dev/null && break; sleep 0.5; done
fi
MONO_IOMAP=all mono example/bin/Example.exe
