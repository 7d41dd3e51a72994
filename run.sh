#!/usr/bin/env bash
# bash run.sh        builds, then starts the SQL Server stand-in, fastcgi-mono-server4 and nginx: http://127.0.0.1:8080/Default.aspx
# bash run.sh test   builds, starts on a fresh database, runs the tests, stops
# bash run.sh stop   stops what run.sh started
# bash run.sh install   installs the Debian packages it needs (as root)
set -e
cd "$(dirname "$0")"
root=$PWD run=$PWD/.run
stop() {
    [ -f "$run/nginx.pid" ] && nginx -p "$run/" -c "$root/host/nginx.conf" -s stop 2>/dev/null || true
    pkill -f "fastcgi-mono-server4.exe /applications=/:$root/src" || true
    sleep 1
}
case "$1" in
    stop) stop; exit ;;
    install) apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends \
            mono-fastcgi-server4 nginx-light libmono-system-web-extensions4.0-cil libmono-system-data4.0-cil
        exit ;;
esac
stop
dotnet build src/TalroDex.csproj -nologo -v q
mkdir -p "$run" src/Upload
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 > "$run/mono.log" 2>&1 &
nginx -p "$run/" -c "$root/host/nginx.conf"
echo "TalroDex: http://127.0.0.1:8080/Default.aspx"
