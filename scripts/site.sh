#!/usr/bin/env bash
# Starts the CountWidget web site (CountWidgetWeb) on http://127.0.0.1 with what it needs, or stops it:
#   bash scripts/site.sh start    PostgreSQL with the schema (scripts/db.sh, only when the database is not
#                                 there yet), the LicenseIT stand-in (stubs/LicenseIT, refuses every request),
#                                 the DataService host under Xvfb (count service on 127.0.0.1:8484),
#                                 mono-fastcgi-server4 serving CountWidgetWeb/src and nginx in front of it
#   bash scripts/site.sh stop     stops what start started (PostgreSQL keeps running)
# SITE_PORT (default 80: the login box sends new users to http://localhost/Join.aspx) and FASTCGI_PORT
# (default 9000) change the ports. Run as root. Logs and process ids are in .run/site/.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$(pwd)
run=$root/.run/site
site=$root/CountWidgetWeb/src
port=${SITE_PORT:-80}
fcgi_port=${FASTCGI_PORT:-9000}
dataservice=LorriFen.Widgets.WebService.DataService/bin/Debug/net48/LorriFen.Widgets.WebService.DataService.exe

# stop the process group whose id is in the file, and wait until its leader is gone
stop_group() {
    if [ -f "$1" ]; then
        pid=$(cat "$1")
        kill -- "-$pid" 2>/dev/null || true
        for _ in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        rm -f "$1"
    fi
}

# wait until the url answers
wait_for() {
    for _ in $(seq 1 "$2"); do
        curl -s -o /dev/null --max-time 60 "$1" && return 0
        sleep 1
    done
    echo "no answer from $1 (logs in $run)" >&2
    return 1
}

stop() {
    if [ -f "$run/nginx.pid" ]; then
        nginx -c "$run/nginx.conf" -s stop 2>/dev/null || rm -f "$run/nginx.pid"
        for _ in $(seq 1 20); do [ -f "$run/nginx.pid" ] || break; sleep 0.5; done
    fi
    stop_group "$run/fastcgi.pid"
    stop_group "$run/dataservice.pid"
    stop_group "$run/licenseit.pid"
}

start() {
    stop
    mkdir -p "$run"
    need=()
    command -v mono >/dev/null || need+=(mono-complete)
    command -v xvfb-run >/dev/null || need+=(xvfb xauth)
    command -v nginx >/dev/null || need+=(nginx-light)
    command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
    command -v curl >/dev/null || need+=(curl)
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
    fi

    dotnet build -v q -nologo CountWidgetWeb/CountWidgetWeb.csproj >"$run/build.log"
    dotnet build -v q -nologo stubs/LicenseIT/LicenseIT.csproj >>"$run/build.log"
    dotnet build -v q -nologo LorriFen.Widgets.WebService.DataService/LorriFen.Widgets.WebService.DataService.csproj >>"$run/build.log"

    # the database: loaded once, kept on later starts
    if command -v pg_ctlcluster >/dev/null && pg_lsclusters -h 2>/dev/null | grep -q '^15 \+main '; then
        pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
    fi
    PGPASSWORD=countwidget psql -X -q -h 127.0.0.1 -U countwidget -d countwidget -c 'SELECT 1' >/dev/null 2>&1 \
        || bash scripts/db.sh

    export MONO_IOMAP=all
    setsid mono stubs/LicenseIT/bin/Debug/net48/LicenseIT.exe >"$run/licenseit.log" 2>&1 &
    echo $! >"$run/licenseit.pid"
    setsid xvfb-run -a mono "$dataservice" >"$run/dataservice.log" 2>&1 &
    echo $! >"$run/dataservice.pid"
    setsid fastcgi-mono-server4 "/applications=/:$site" "/socket=tcp:127.0.0.1:$fcgi_port" >"$run/fastcgi.log" 2>&1 &
    echo $! >"$run/fastcgi.pid"

    mkdir -p "$run/nginx"
    cat >"$run/nginx.conf" <<EOF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $run/nginx/body;
    fastcgi_temp_path $run/nginx/fastcgi;
    proxy_temp_path $run/nginx/proxy;
    uwsgi_temp_path $run/nginx/uwsgi;
    scgi_temp_path $run/nginx/scgi;
    server {
        listen 127.0.0.1:$port;
        server_name localhost 127.0.0.1;
        root $site;
        index Default.aspx;
        location ~ ^/(bin|obj)/ { deny all; }
        location ~ \.(png|css|zip)$ { }
        location / {
            fastcgi_pass 127.0.0.1:$fcgi_port;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
EOF
    nginx -c "$run/nginx.conf"

    wait_for "http://127.0.0.1:8484/CountWidgetService/mex?wsdl" 60
    wait_for "http://127.0.0.1:$port/Default.aspx" 120
    echo "site running on http://127.0.0.1:$port/ (stop: bash scripts/site.sh stop)"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
