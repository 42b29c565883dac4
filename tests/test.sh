#!/bin/bash
# Opens the page, then follows the grid's next link twice as a browser posts it back.
setsid ./start.sh tests/users.sql >/dev/null 2>&1 & trap "kill -- -$!" EXIT
passed=0 failed=0 jar=$(mktemp)
get() { h=$(curl -sfm60 -b $jar -c $jar "$@" http://127.0.0.1:8080/_Default.aspx); }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$h"; }
next() { get --data-urlencode __EVENTTARGET=$(sed -n 's/.*(&#39;\([^&]*\)&#39;,&#39;&#39;)">&gt;.*/\1/p' <<<"$h") \
  --data-urlencode __VIEWSTATE=$(field __VIEWSTATE) --data-urlencode __EVENTVALIDATION=$(field __EVENTVALIDATION); }
# shows users $1 and $2, not $3 or $4
page() { [[ $h == *">user$1<"*">user$2<"* && $h != *">user$3<"* && $h != *">user$4<"* ]] &&
  passed=$((passed + 1)) || { failed=$((failed + 1)); echo "FAIL: users $1 to $2"; }; }
for i in {1..60}; do get && break; sleep 1; done
page 1 10 0 11
next; page 11 20 10 21
next; page 21 23 20 0
echo "$passed passed, $failed failed"
[ $failed = 0 ]
