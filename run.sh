#!/usr/bin/env bash
# Starts DetectorThinClient here: builds it, makes the SQL Server stand-in's catalogs from db/ and
# db/sample/ where they are missing, starts the stand-in on 127.0.0.1, runs the program (under
# xvfb-run when there is no display) and stops the stand-in when the program ends.
# DTC_USER / DTC_PASSWORD / DTC_PORT / DTC_DATA override the login, port and data folder.
set -euo pipefail
cd "$(dirname "$0")"
user=${DTC_USER:-detector}
password=${DTC_PASSWORD:-detector}
port=${DTC_PORT:-1433}
data=${DTC_DATA:-$PWD/data}

dotnet build DetectorThinClient.sln -c Release -nologo -v q
server=(dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --data "$data")

mkdir -p "$data" work
load() { [ -f "$data/$1.db" ] || "${server[@]}" --load "$1" "${@:2}"; }
load MindsetDetectorSystem db/MindsetDetectorSystem.sql db/sample/MindsetDetectorSystem.sql
for model in Carmel Bay Kinneret; do load "$model" db/Model.sql "db/sample/$model.sql"; done
load EDS_Text db/EDS_Text.sql db/sample/EDS_Text.sql
load SpatialModels db/SpatialModels.sql db/sample/SpatialModels.sql

"${server[@]}" --user "$user" --password "$password" --port "$port" > work/sqlserver.out 2>&1 &
server_pid=$!
trap 'kill $server_pid 2>/dev/null' EXIT
until grep -q listening work/sqlserver.out; do
    kill -0 $server_pid 2>/dev/null || { cat work/sqlserver.out; exit 1; }
    sleep 0.2
done

# the program's C:\DetectorThinClient\... files land in work/
cd work
if [ -n "${DISPLAY:-}" ]; then
    mono ../src/bin/Release/net48/DetectorThinClient.exe
else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono ../src/bin/Release/net48/DetectorThinClient.exe
fi
