#!/bin/bash
# Tests the running site: starts it with start.sh, drives the pages with curl as a
# browser would (cookies, the form's hidden fields on postback), then stops it.
root=$(cd "$(dirname "$0")/.." && pwd)
base=http://127.0.0.1:8080
jar=$(mktemp)
bash "$root/start.sh" > "$jar.log" 2>&1 &
site=$!
trap 'kill $site; wait $site; rm -f "$jar" "$jar.log"' EXIT
for i in $(seq 180); do
	curl -sf -o /dev/null "$base/SimplePrintingWithFrames.aspx" && break
	kill -0 $site 2> /dev/null || { cat "$jar.log"; exit 1; }
	sleep 1
done
passed=0
failed=0

get() {
	page=$(curl -s -c "$jar" -b "$jar" "$base/$1")
}

# post PAGE TARGET ORDER: the postback a browser sends when TARGET fires with ORDER chosen in the list
post() {
	local fields=(-d "__EVENTTARGET=$2" -d "__EVENTARGUMENT=" -d "lstOrderID=$3") name value
	while read -r name value; do
		fields+=(--data-urlencode "$name=$value")
	done < <(grep -o 'type="hidden" name="__\(VIEWSTATE\|EVENTVALIDATION\)" id="[^"]*" value="[^"]*"' <<< "$page" | sed 's/.*name="\([^"]*\)".*value="\([^"]*\)"/\1 \2/')
	page=$(curl -s -c "$jar" -b "$jar" "${fields[@]}" "$base/$1")
}

# check NAME PATTERN...: every pattern is on the page; a pattern starting with ! must not be
check() {
	local name=$1 pattern
	shift
	for pattern; do
		if [[ $pattern == !* ]]; then
			! grep -q -- "${pattern#!}" <<< "$page" || { echo "FAIL: $name: has ${pattern#!}"; failed=$((failed + 1)); return; }
		else
			grep -q -- "$pattern" <<< "$page" || { echo "FAIL: $name: lacks $pattern"; failed=$((failed + 1)); return; }
		fi
	done
	echo "ok: $name"
	passed=$((passed + 1))
}

for test in "$root"/tests/*.test.sh; do
	. "$test"
done
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
