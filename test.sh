#!/usr/bin/env bash
# Builds VELDALIX, starts it on an empty database server (./start.sh --fresh --background), runs tests/ against it
# over HTTP, stops what it started. Exits non-zero on a build or test failure.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
dotnet build tests/VELDALIX.Tests -nologo -v q
trap './start.sh stop' EXIT
./start.sh --fresh --background
set +e
VELDALIX_SAAS_URL=${VELDALIX_SAAS_URL:-http://127.0.0.1:8081/} dotnet test tests/VELDALIX.Tests --no-build -nologo --logger "console;verbosity=normal" 2>&1 | tee .run/logs/tests.log
rc=${PIPESTATUS[0]}
passed=$(grep -cE '^\s+Passed ' .run/logs/tests.log); failed=$(grep -cE '^\s+Failed ' .run/logs/tests.log)
echo "$passed passed, $failed failed"
exit $rc
