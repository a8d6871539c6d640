#!/usr/bin/env bash
# Builds the solution and runs the tests against the stand-ins (started here, stopped at exit).
set -euo pipefail
cd "$(dirname "$0")"
trap 'for p in .work/*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; done; true' EXIT
bash stubs/start-stand-ins.sh
. .work/stand-ins.env
dotnet build PELNODEX.slnx -nologo -v q
dotnet test tests/PELNODEX.Tests --no-build -nologo
