#!/usr/bin/env bash
# Starts the store manager: sets up the printer stand-in (stubs/printer.sh), builds it, creates the store
# database from src/DB/Schema.sql when it has no tables yet (through stubs/sqlcmd), then runs the program
# under Mono (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash stubs/printer.sh
dotnet build stubs/sqlcmd/sqlcmd.csproj -nologo -v q
dotnet build src/MELDADEX.RMSPOP.Forms.csproj -nologo -v q
sqlcmd="mono $PWD/stubs/sqlcmd/bin/Debug/net48/sqlcmd.exe"
cd src/bin/Debug/net48
for db in store.db hq.db; do
    if ! $sqlcmd -S "$db" -Q "SELECT COUNT(*) FROM Store" >/dev/null 2>&1; then
        $sqlcmd -S "$db" -i ../../../DB/Schema.sql
    fi
done
if [ -n "${DISPLAY:-}" ]; then mono MELDADEX.RMSPOP.Forms.exe; else xvfb-run -a mono MELDADEX.RMSPOP.Forms.exe; fi
