#!/bin/bash
# Installs what is missing, builds the site and the road service stand-in (stubs/RoadService/), creates the
# stand-in's roaddb database afresh on PostgreSQL, and starts both in the background, each in its own
# fastcgi-mono-server4 behind nginx (nginx.conf): the site on 127.0.0.1:8080, the stand-in on 127.0.0.1:8090.
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-devel mono-fastcgi-server4 nginx postgresql"
if ! dpkg -s $packages > /dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages > /dev/null
fi
dotnet build stubs/RoadService -nologo -v q
service postgresql start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
drop database if exists roaddb with (force);
drop role if exists roadws;
create role roadws login password 'roadws';
create database roaddb owner roadws;
SQL
PGPASSWORD=roadws psql -h 127.0.0.1 -U roadws -d roaddb -q -v ON_ERROR_STOP=1 -f stubs/RoadService/roaddb.sql
mkdir -p run
pkill -f "fastcgi-mono-server4.exe --applications" || true
pkill -f "nginx: master process nginx -p" || true
sleep 1
fastcgi-mono-server4 --applications=/:"$PWD/stubs/RoadService" --socket=tcp:127.0.0.1:9001 > run/roadservice.log 2>&1 < /dev/null &
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 > run/site.log 2>&1 < /dev/null &
nginx -p "$PWD/" -c "$PWD/nginx.conf" > run/nginx.out 2>&1 < /dev/null &
for url in http://127.0.0.1:8090/Service1.asmx http://127.0.0.1:8080/MyPages/index.aspx; do
    for i in $(seq 60); do
        curl -sf -o /dev/null $url && break
        sleep 1
    done
done
echo "Open http://127.0.0.1:8080/MyPages/index.aspx"
