#!/bin/bash
# Installs what is missing, builds and starts the site (start.sh), then runs the tests against it.
set -euo pipefail
cd "$(dirname "$0")"
./start.sh
dotnet test tests -nologo
