#!/bin/bash
# Starts MariaDB (loading the database where it is missing), fastcgi-mono-server4 and nginx on 127.0.0.1:8080.
cd "$(dirname "$0")"
mkdir -p run
[ -d run/mysql ] || mariadb-install-db --user=root --datadir="$PWD/run/mysql" >run/mariadb-install.log || exit 1
mariadbd --user=root --datadir="$PWD/run/mysql" --socket="$PWD/run/mysql.sock" --bind-address=127.0.0.1 --port=3307 \
    --log-error="$PWD/run/mariadb.log" &
echo $! >run/mariadb.pid
for i in $(seq 30); do mariadb-admin --socket=run/mysql.sock ping >/dev/null 2>&1 && break; sleep 1; done
mariadb --socket=run/mysql.sock -e "use cityemp" 2>/dev/null || cat db/schema.sql db/sample.sql | mariadb --socket=run/mysql.sock || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 >run/fastcgi.log 2>&1 &
echo $! >run/fastcgi.pid
nginx -p "$PWD" -c nginx.conf -e run/nginx-error.log || exit 1
for i in $(seq 120); do curl -sf -o /dev/null "http://127.0.0.1:8080/City%20Employee/Home.aspx" && exit 0; sleep 1; done
exit 1
