#!/usr/bin/env bash
# Starts the stand-ins, then the API on http://127.0.0.1:5080 pointed at them (Ctrl+C stops all).
set -euo pipefail
cd "$(dirname "$0")"
trap 'for p in .work/*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null; done; true' EXIT
bash stubs/start-stand-ins.sh
. .work/stand-ins.env
dotnet run --project PELNODEX.API --urls "${API_URLS:-http://127.0.0.1:5080}"
