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
    pkill -f "SqlServer.dll 1433" || true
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
dotnet build stubs/SqlServer -nologo -v q
mkdir -p "$run" src/Upload
db=$root/src/App_Data/TalroDex.db
[ "$1" = test ] && db=$run/test.db && rm -f "$db"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "$db" src/App_Data/TalroDex.sql > "$run/sql.log" 2>&1 &
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 > "$run/mono.log" 2>&1 &
nginx -p "$run/" -c "$root/host/nginx.conf"
echo "TalroDex: http://127.0.0.1:8080/Default.aspx"
[ "$1" = test ] || exit 0
trap stop EXIT
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 1; done
TALRODEX_DB=$db dotnet test tests
