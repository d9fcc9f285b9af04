#!/bin/bash
./start &
trap "kill $!; nginx -p $PWD/ -c nginx.conf -s stop" EXIT
jar=$(mktemp)
passed=0
failed=0

check() {
    if [ "$2" = "$3" ]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL: $1: $2"
    fi
}

post() {
    curl -s -b $jar -c $jar -d "$2" "http://127.0.0.1:8080/Home/$1" | grep -o 'searchId=[-0-9a-f]*\|"OrderID":[0-9]*\|"Total":[0-9]*' | cut -d: -f2 | xargs
}

form=$(curl -s --retry 9 --retry-connrefused http://127.0.0.1:8080/ | grep -o '<option value="[A-Z]*"' | cut -d'"' -f2 | tr '\n' ,)
check "customers by name" "$form" ",ALFKI,ANATR,ANTON,FRANR,FRANK,"

all=$(post SearchResults 'ShipName=&CustomerId=')
alfreds=$(post SearchResults 'ShipName=Alfreds&CustomerId=ALFKI')
anatr=$(post SearchResults 'ShipName=A&CustomerId=ANATR')
check "no filter" "${all#* }" "10267 10308 10365 10625 10643 10671 10692 10702 10759 10835"
check "ship name" "${alfreds#* }" "10643"
check "customer" "${anatr#* }" "10308 10625 10759 10926"
check "page 2" "$(post "Select?${all%% *}" 'page=2&size=10')" "10926 10952 11011 13"
check "own search" "$(post "Select?${anatr%% *}" 'page=1&size=10')" "10308 10625 10759 10926 4"
check "lost search" "$(curl -so /dev/null -w %{http_code} http://127.0.0.1:8080/Home/Select?searchId=0)" 404

echo "$passed passed, $failed failed"
[ $failed = 0 ]
