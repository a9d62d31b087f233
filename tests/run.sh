#!/usr/bin/env bash
# Runs the built exe under mono as a user does and checks what it prints and the PNG it writes.
cd "$(dirname "$0")"
exe=../src/bin/Release/net48/Program.exe
out=$(mktemp -d)
passed=0 failed=0
check() { # name, expected, actual
    if [ "$2" == "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: expected '$2', got '$3'"; fi
}
check landscape "$(printf '48x16\n24x8\nComplete')" "$(mono $exe wide.png $out/w.png 24)"
check landscape-png "PNG image data, 24 x 8" "$(file -b $out/w.png | cut -d, -f1,2)"
mono $exe tall.png $out/t.png 8 > /dev/null
check portrait-png "PNG image data, 4 x 8" "$(file -b $out/t.png | cut -d, -f1,2)"
mono $exe wide.png $out/n.png 2 > /dev/null
check thin-png "PNG image data, 2 x 1" "$(file -b $out/n.png | cut -d, -f1,2)"
mono $exe tall.png $out/u.png 1 > /dev/null
check thin-portrait-png "PNG image data, 1 x 1" "$(file -b $out/u.png | cut -d, -f1,2)"
check missing-argument prm_error "$(mono $exe wide.png $out/m.png)"
rm -rf $out
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
