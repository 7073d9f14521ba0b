#!/usr/bin/env bash
# Builds all programs, runs each as its README command does and checks the lines it prints.
cd "$(dirname "$0")" || exit 1
dotnet build --nologo -v q || exit 1
pass=0 fail=0

# run DIR [WORKDIR]: what the built program DIR prints when started in WORKDIR
run() { (cd "${2:-.}" && dotnet "$OLDPWD/$1/bin/Debug/net10.0/$1.dll"); }

# title TEXT CHAR: sets T to the two lines Utilities.title writes
title() { T=("$1" "$(printf "%${#1}s" '' | tr ' ' "$2")"); }

# expect NAME OUTPUT LINE...: passes when OUTPUT holds a line matching each LINE pattern, in order
expect() {
  local name=$1 out=$2 line
  shift 2
  while read -r line; do
    [ $# -gt 0 ] && [[ $line == $1 ]] && shift
  done <<< "$out"
  if [ $# -eq 0 ]; then pass=$((pass + 1)); echo "ok   $name"
  else fail=$((fail + 1)); echo "FAIL $name: no line \"$1\" in:"; echo "$out"; fi
}

title "MT1Q6 - Function with side-effects" =
expect "001 side effects through arguments" "$(run 001_MTF15)" "${T[@]}" \
  'State of StringBuilder after call is "original state modified"' \
  'State of double after call is "5.6415927"'

title "MT2Q2 - Function that changes passed object" =
expect "002 replacing a ref object" "$(run 002_MTF15)" "${T[@]}" \
  'State of StringBuilder after call is "original state"' \
  'object was changed' 'state of object was not changed'

title "MT5Q5 - generic class with constraint" =
expect "003 generic class with constraints" "$(run 003_MTF15)" "${T[@]}" \
  'an instance of UseT<Talker> using an instance of Talker'

title "MT1Q3 - Simple Reflection" =; t1=("${T[@]}")
title "Invoking discovered method" -
expect "004 reflection" "$(run 004_MTF15)" "${t1[@]}" \
  'MTF15.MT1Q3' 't.Name: MT1Q3' 't.Namespace: MTF15' 'doSomething' \
  "${T[@]}" 'doing something' 'doing something'

title "MT1Q4 - Create Insert Message" =; t0=("${T[@]}")
title "Available message templates" -; t1=("${T[@]}")
title "Insert element message body" -
expect "005 insert message from MsgTemplates.xml" "$(run 005_MT1Q4 005_MT1Q4/bin/Debug)" \
  "${t0[@]}" "${t1[@]}" insertElement '- insert an element *' "${T[@]}" \
  '<key>key1</key>' '<name>testElement</name>' '<descr>test element</descr>' \
  '<timeStamp>?*</timeStamp>' '<children>' '<key>key2</key>' '<key>key3</key>' '</children>' \
  '<payload>' '<item>item1</item>' '<item>item2</item>' '</payload>'

title "MT2Q2 - Functions that define and invoke processing" =
expect "006 delegates define and run processing" "$(run 006_MTF15)" "${T[@]}" \
  'Persistent value of s1 = "second string"' 'Persistent value of s2 = "first string"'

title "MT2Q2 - Class that defines clone()" =
expect "007 clone()" "$(run 007_MTF15)" "${T[@]}" \
  Chico Harpo Groucho Gummo Zeppo 'returned clone of original object' \
  "returned object's list is clone of original object's list"

# 008: each run must print twenty updates, and then the full total as its last value
runs=
for i in 1 2 3 4 5; do
  out=$(run 008_MTF15)
  runs+="$(grep -c ' on thread ' <<< "$out") updates, last:$(grep 'value of d' <<< "$out" | tail -n 1)"$'\n'
done
p='20 updates, last:  value of d = 30.5'
expect "008 thread-safe wrapper from two threads" "$runs" "$p" "$p" "$p" "$p" "$p"

echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
