#!/bin/bash
# Stops, by their process ids, what start.sh started.
cd "$(dirname "$0")"
for p in nginx fastcgi mariadb; do
    [ -f run/$p.pid ] && kill "$(cat run/$p.pid)" 2>/dev/null
    rm -f run/$p.pid
done
sleep 2
