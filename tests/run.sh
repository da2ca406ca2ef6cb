#!/bin/bash
# The project's tests: the xunit tests under Mono, then the browser test against the started example.
set -e
cd "$(dirname "$0")/.."
dotnet test tests/EasyMenu.Tests
cd tests/browser
npm ci --no-audit --no-fund
node --test
