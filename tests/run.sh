#!/usr/bin/env bash
# Runs the example as a user would, answering n or y, and checks what it prints.
cd "$(dirname "$0")/.." && dotnet build example -nologo -v q || exit 1
passed=0
failed=0
# check ANSWER TEXT...: passes when the run answered with ANSWER prints every TEXT.
check()
{
    local out missing=0
    out=$(echo "$1" | dotnet run --no-build --project example -- $menu)
    for text in "${@:2}"; do
        grep -qF -- "$text" <<< "$out" || { echo "answer $1: missing '$text'"; missing=1; }
    done
    if [ $missing = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); fi
}
check n "ERR Name Fixer" "This tool will find all factions and pawns with 'ERR'" "[Regenerate all ERR names]" \
    "Factions: Iron Pact, ERR North, ERR South, ERR Outcasts" "Pawns: ERR Colonist, Errol Finch, (no name), ERR Wanderer"
menu=menu check y "Factions: Iron Pact, ERR North, ERR South, ERR Outcasts"
check y "ERR Name Fixer: Renamed 2 factions and 2 pawns." \
    "Factions: Iron Pact, Red Dawn, Salt League, ERR Outcasts" "Pawns: Mara Vell, Errol Finch, (no name), Tobin Ash"
echo "$passed passed, $failed failed"
[ $failed = 0 ]
