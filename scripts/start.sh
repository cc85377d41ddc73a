#!/bin/bash
# Starts the program on the database "sifca", created from db/schema.sql the first time.
cd "$(dirname "$0")/.."
source scripts/setup.sh
como_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'sifca'\"" | grep -q 1 \
    || crear_base sifca db/schema.sql
dotnet build src/SIFCA.csproj -c Release
cd src/bin/Release/net48
if [ -n "$DISPLAY" ]; then mono SIFCA.exe; else xvfb-run -a mono SIFCA.exe; fi
