#!/bin/bash
# Builds and tests on a database made anew from db/schema.sql and tests/datos.sql.
cd "$(dirname "$0")/.."
source scripts/setup.sh
como_postgres "dropdb --if-exists sifca_test"
crear_base sifca_test db/schema.sql tests/datos.sql
xvfb-run -a dotnet test tests/SIFCA.Tests.csproj
