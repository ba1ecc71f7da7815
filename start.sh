#!/usr/bin/env bash
# Builds the program if needed and starts it from its data folder (./data, or the folder given),
# making the database from db/schema.sql and Pth.ini there when they are missing.
set -eu
cd "$(dirname "$0")"
root=$(pwd)
data=$(realpath -m "${1:-$root/data}")
exe=src/bin/Debug/EVVOLIN.exe
# Only the program's own sources and the stand-ins it builds with count, not what a build writes to obj/.
if [ ! -f "$exe" ] || [ -n "$(find src stubs/SqlServerCe stubs/Excel -name '*.cs' -not -path '*/obj/*' -newer "$exe" | head -1)" ]; then
    dotnet build src/EVVOLIN.csproj -nologo -v q
fi
mkdir -p "$data"
[ -f "$data/evvolin.sdf" ] || sqlite3 "$data/evvolin.sdf" < db/schema.sql
[ -f "$data/Pth.ini" ] || echo "$data/evvolin.sdf" > "$data/Pth.ini"
cd "$data"
export LANG=tr_TR.UTF-8 MONO_IOMAP=all
exec mono "$root/$exe"
