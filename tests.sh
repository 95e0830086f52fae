#!/usr/bin/env bash
# Builds and starts the site through ./start, then asks it as the grid's dropdowns do, with one cookie jar.
cd "$(dirname "$0")"
./start > start.log 2>&1 & site=$!
trap 'kill $site; wait $site' EXIT
jar=$(mktemp)
ask() { curl -sf -D headers -b "$jar" -c "$jar" "http://127.0.0.1:8080/cascade.axd?$1"; }
for i in $(seq 120); do ask customerId=1 > first && break; sleep 1; done
passed=0 failed=0
check() {
  if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
check "the first answer issues the session cookie" 'grep -q ASP.NET_SessionId headers'
check "customer 1 has Apple and Bmw, not Cisco" 'grep -q "\"Apple\"" first && grep -q "\"Bmw\"" first && ! grep -q Cisco first'
check "vendor 12 has XPS-15 and XPS-13, nothing of vendor 11" \
  'v=$(ask vendorId=12); [[ $v == *XPS-15* && $v == *XPS-13* && $v != *Cadilac* && $v != *Chevrolete* ]]'
check "a customer with no vendors gets []" '[ "$(ask customerId=99)" = "[]" ]'
rm -f "$jar" first headers
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
