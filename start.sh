#!/bin/bash
# Installs what is missing, builds the site and starts it in the background:
# fastcgi-mono-server4 behind nginx (nginx.conf) on http://127.0.0.1:8080/.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v fastcgi-mono-server4 nginx mcs > /dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mono-fastcgi-server4 nginx > /dev/null
fi
dotnet build src -nologo -v q
mkdir -p run
pkill -f "fastcgi-mono-server4.exe --applications" || true
pkill -f "nginx: master process nginx -p" || true
sleep 1
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 > run/site.log 2>&1 < /dev/null &
nginx -p "$PWD/" -c "$PWD/nginx.conf" > run/nginx.out 2>&1 < /dev/null &
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/MyPages/index.aspx && break
    sleep 1
done
echo "Open http://127.0.0.1:8080/MyPages/index.aspx"
