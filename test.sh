#!/usr/bin/env bash
# The one test command: builds every part, then runs every test project under Xvfb with xunit.console on mono.
# Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
if ! dotnet build PosBackOffice.sln -nologo -v q; then echo "0 passed, 1 failed"; exit 1; fi
if [ -f stubs/pos-server.sh ]; then
  . stubs/pos-server.sh start
  trap 'pos_server_stop' EXIT
fi
passed=0; failed=0
for dir in tests/*.Tests; do
  name=$(basename "$dir"); out="$dir/bin/Debug/net48"
  rm -f "$out/result.xml"
  (cd "$out" && timeout 1200 xvfb-run -a mono xunit.console.exe "$name.dll" -noshadow -parallel none -xml result.xml)
  if [ -f "$out/result.xml" ]; then
    line=$(grep -o '<assembly [^>]*>' "$out/result.xml")
    p=$(echo "$line" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
    f=$(echo "$line" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
    passed=$((passed + p)); failed=$((failed + f))
  else
    echo "$name: no result"; failed=$((failed + 1))
  fi
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
