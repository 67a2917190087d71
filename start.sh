#!/bin/bash
# Serves src/ at http://127.0.0.1:$PORT/ (8080 by default): fastcgi-mono-server4 behind nginx, in the foreground.
# ROOM_DB names another database file than src/App_Data/room.db; a missing one is made from src/App_Data/schema.sql.
set -e
cd "$(dirname "$0")"
site=$PWD/src port=${PORT:-8080}
db=${ROOM_DB:-$site/App_Data/room.db}
[ -f "$db" ] || sqlite3 "$db" < "$site/App_Data/schema.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    charset utf-8;
    client_body_temp_path $run; fastcgi_temp_path $run; proxy_temp_path $run; uwsgi_temp_path $run; scgi_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            fastcgi_pass 127.0.0.1:$((port + 1));
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$((port + 1)) &
exec nginx -c "$run/nginx.conf"
