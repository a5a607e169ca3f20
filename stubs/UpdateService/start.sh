#!/bin/sh
# Starts the update server stand-in: builds bin/UpdateHost.exe and files/Setup.exe (the installer
# that releases.xml points at) into ROOT and serves ROOT on ADDRESS:PORT (default 127.0.0.1:80).
# Usage: start.sh [PORT] [ROOT] [ADDRESS]   (ROOT defaults to this folder; it must hold UpdateService.asmx
# and App_Data/releases.xml). Needs: mono-devel.
dir=$(cd "$(dirname "$0")" && pwd)
port=${1:-80}
root=${2:-$dir}
mkdir -p "$root/bin" "$root/files" "$root/App_Data" && root=$(cd "$root" && pwd)
mcs -nologo -r:System.Web.dll -out:"$root/bin/UpdateHost.exe" "$dir/UpdateHost.cs" || exit 1
mcs -nologo -out:"$root/files/Setup.exe" "$dir/Setup.cs" || exit 1
cd "$root" && exec mono bin/UpdateHost.exe "$root" "$port" "${3:-127.0.0.1}"
