#!/bin/bash
# Builds, starts the site on a fresh load of the sample rows, runs the tests over HTTP, and stops what it started.
cd "$(dirname "$0")"
dotnet build site.csproj || exit 1
trap ./stop.sh EXIT
./start.sh || exit 1
cat db/schema.sql db/sample.sql | mariadb --socket=run/mysql.sock || exit 1
dotnet test tests
