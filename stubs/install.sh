#!/usr/bin/env bash
# Install step of the service-layer host stand-in. It leaves behind what the host's installer
# would: an install folder holding nsl_config.cfg (with the root port), the native loader
# (libnsl_loader.so, which Mono loads for nsl_loader.dll) and the host executable (nsl_host.exe),
# and the registry key SOFTWARE\Nokia\Service Layer\C with InstPath and ID, read by Location.
# A stand-in host still running from that folder is stopped first.
# Settings: NSL_INSTALL_DIR (default /opt/servicelayer), NSL_ROOT_PORT (default 18600).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dir="${NSL_INSTALL_DIR:-/opt/servicelayer}"
port="${NSL_ROOT_PORT:-18600}"
mkdir -p "$dir"
pkill -f "$dir/nsl_host.exe" && sleep 1 || true
dotnet build -nologo -v q -c Release -o "$dir" "$here/NslHost/NslHost.csproj" >/dev/null
mv -f "$dir/Nokia.Omsi.exe" "$dir/nsl_host.exe"
gcc -shared -fPIC -O2 -Wall -o "$dir/libnsl_loader.so" "$here/nsl_loader/nsl_loader.c"
printf '<nsl_config>\n  <root_port>%s</root_port>\n</nsl_config>\n' "$port" > "$dir/nsl_config.cfg"
csharp -e "var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Nokia\\Service Layer\\C\");
key.SetValue(\"InstPath\", \"$dir\"); key.SetValue(\"ID\", \"C\"); key.Close();"
echo "Service-layer host stand-in installed in $dir (root port $port)."
