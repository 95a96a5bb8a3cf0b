#!/usr/bin/env bash
# Builds the library, the stand-in, the example and the tests, and runs all the tests
# under a throwaway Xvfb and MariaDB (on 127.0.0.1:3306), which it stops afterwards.
set -eu
cd "$(dirname "$0")"
work=$(mktemp -d)
chmod 755 "$work"
pids=()
stop() {
    status=$?
    kill "${pids[@]}" 2>/dev/null || true
    wait "${pids[@]}" 2>/dev/null || true
    [ "$status" -eq 0 ] || tail -n 20 "$work"/*.log
    rm -rf "$work"
}
trap stop EXIT

Xvfb :99 -screen 0 1280x1024x24 >"$work/xvfb.log" 2>&1 &
pids+=($!)
mariadb-install-db --user=mysql --datadir="$work/db" >"$work/install.log" 2>&1
mariadbd --user=mysql --datadir="$work/db" --socket="$work/db/sock" --port=3306 --bind-address=127.0.0.1 >"$work/mariadb.log" 2>&1 &
pids+=($!)
for i in $(seq 60); do mariadb -S "$work/db/sock" -uroot -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb -S "$work/db/sock" -uroot -e "CREATE DATABASE solvorio_test;
  CREATE USER 'solvorio'@'127.0.0.1' IDENTIFIED BY 'solvorio';
  GRANT ALL ON solvorio_test.* TO 'solvorio'@'127.0.0.1';"

export DISPLAY=:99 SOLVORIO_DB_SERVER=127.0.0.1 SOLVORIO_DB_NAME=solvorio_test SOLVORIO_DB_USER=solvorio SOLVORIO_DB_PASSWORD=solvorio
dotnet build examples/EntryExample
dotnet test tests/SolvoRio.Library_Resources.Tests
