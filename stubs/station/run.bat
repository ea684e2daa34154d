#!/bin/sh
# Stand-in for a run station's runner, the program that carries the commands out on the machine
# under test and is not part of automate. It takes the tests that automate wrote to final.xml
# beside it: it prints their ids and empties the file, as the real runner does.
cd "$(dirname "$0")"
grep -o '<test [^>]*>' final.xml | sed -n 's/.* id="\([^"]*\)".*/\1/p'
: > final.xml
