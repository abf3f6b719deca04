#!/bin/bash
# The start command: makes the test certificates (certs.sh), builds what changed, starts the stub servers
# (stubs/Servers, when there; what they receive goes to stubs/data/) on loopback and serves the site (013) on
# https://localhost:44300/ with the stand-in for IIS (stubs/Host) until stopped.
# Ports: site 44300 (and plain HTTP on 44380, where [RequireHttps] refuses the Web API); stubs: gateway services
# 44310, IRM 44311, TransLog 44312, audit record repository (syslog over TLS) 44313 (013's Web.config points there).
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all  # the code's paths with backslashes (GatewayEndpoint\\GatewayEndpoint.xml, TestData\\...) as they are
bash stubs/certs.sh
SITE=zaldeVan.HIE.IXVIVIK.SVC
dotnet build -nologo -v q $SITE/$SITE.csproj
dotnet build -nologo -v q stubs/Host/Host.csproj
if [ -f stubs/Servers/Servers.csproj ]; then
  dotnet build -nologo -v q stubs/Servers/Servers.csproj
  mono stubs/Servers/bin/Servers.exe &
  trap "kill $! 2>/dev/null" EXIT
fi
mono stubs/Host/bin/Host.exe $SITE https://localhost:44300/ http://localhost:44380/
