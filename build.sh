#!/usr/bin/env bash
# Builds the library, the program, the stand-ins and the tests; the stand-ins land beside the program.
set -e
cd "$(dirname "$0")"
dotnet build iShow.slnx -nologo -v q -clp:"NoSummary;ErrorsOnly"
for out in iShowV2/bin/Debug/net48 tests/bin/Debug/net48; do
  gcc -shared -fPIC -o "$out/libuser32.so" stubs/user32/user32.c -lX11 -lXtst
  cp stubs/cmd/cmd.exe "$out/"
done
