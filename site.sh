#!/usr/bin/env bash
# ./site.sh start [port]  builds, then serves web/ on 127.0.0.1:port (8080) until stopped
# ./site.sh test [args]   builds, serves a copy of web/ with a fresh database on a spare port,
#                         runs `dotnet test tests [args]` against it and stops the site
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

build() {  # $1: site folder
    mkdir -p "$1/bin"
    mcs -nologo -t:library -r:System.Web.dll -out:"$1/bin/FredCK.FCKeditorV2.dll" stubs/FCKeditor.cs
    mcs -nologo -t:library -r:System.Data.dll -r:Mono.Data.Sqlite.dll -out:"$1/bin/Interop.JRO.dll" stubs/JRO.cs
    mcs -nologo -t:library -r:System.Web.dll -r:System.Data.dll -out:"$1/bin/CustomList.dll" stubs/CustomList.cs
    [ -f "$1/App_Data/site.db" ] || sqlite3 "$1/App_Data/site.db" < "$1/App_Data/schema.sql"
}

serve() {  # $1: site folder, $2: port, $3: folder for logs, pid and nginx config
    local site run
    site=$(cd "$1" && pwd); run=$(mkdir -p "$3" && cd "$3" && pwd)
    mkdir -p "$run/tmp"
    cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    include /etc/nginx/mime.types;
    client_body_temp_path $run/tmp; proxy_temp_path $run/tmp; fastcgi_temp_path $run/tmp;
    uwsgi_temp_path $run/tmp; scgi_temp_path $run/tmp;
    access_log off;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$2;
        root $site;
        charset utf-8;
        index Default.aspx default.aspx index.aspx index.html;
        location ~ ^/(App_Data|App_Code|bin)/ { deny all; }
        location ~ \.(aspx|ashx|axd|asmx)\$ {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param HTTP_HOST \$http_host;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$(($2 + 1));
        }
    }
}
CONF
    fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:$(($2 + 1)) > "$run/mono.log" 2>&1 &
    echo $! > "$run/mono.pid"
    nginx -c "$run/nginx.conf" -p "$run" &
    echo $! > "$run/nginx.pid.bg"
}

stop() {  # $1: run folder
    kill "$(cat "$1/nginx.pid.bg")" "$(cat "$1/mono.pid")" 2>/dev/null || true
}

case "${1:-}" in
start)
    port=${2:-8080}
    build web
    serve web "$port" .run
    trap 'stop .run' EXIT INT TERM
    echo "front end: http://127.0.0.1:$port/pelridor/   admin: http://127.0.0.1:$port/priretra/login.aspx"
    wait
    ;;
test)
    port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
    run=$(mktemp -d); chmod 755 "$run"  # nginx workers (nobody under root) read the copy and buffer bodies there
    cp -a web "$run/web"
    rm -f "$run/web/App_Data/site.db"
    build "$run/web"
    serve "$run/web" "$port" "$run/run"
    trap 'stop "$run/run"' EXIT INT TERM
    for i in $(seq 1 120); do
        curl -sf -o /dev/null "http://127.0.0.1:$port/priretra/login.aspx" && break
        sleep 1
    done
    SITE_URL="http://127.0.0.1:$port" SITE_ROOT="$run/web" dotnet test tests "${@:2}"
    ;;
*)
    echo "usage: $0 start [port] | test" >&2
    exit 2
    ;;
esac
