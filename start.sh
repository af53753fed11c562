#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:PORT/ (default 8080) until stopped:
# Mono's FastCGI server behind nginx, their own files in a temporary folder.
set -e
cd "$(dirname "$0")"
port=${1:-8080}
site=$PWD/src
run=$(mktemp -d)
dotnet build src/bilgilerim.csproj -nologo -v q -clp:ErrorsOnly
mkdir -p src/App_Data
[ -f src/App_Data/Veriler.db ] || sqlite3 src/App_Data/Veriler.db < src/test/Database/Veriler.sql
cat > "$run/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    fastcgi_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        location / {
            root $site;
            index Default.aspx;
            fastcgi_index Default.aspx;
            fastcgi_pass unix:$run/fcgi.sock;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fcgi.sock" &
mono=$!
nginx -e "$run/error.log" -c "$run/nginx.conf" &
web=$!
trap 'kill $mono $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait -n
