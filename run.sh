#!/bin/bash
# Builds the app, then serves it on http://127.0.0.1:${PORT:-8080}/ until stopped (Ctrl-C or a signal).
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
port=${PORT:-8080}
fcgi=127.0.0.1:$((port + 1))
app=$PWD/src
tmp=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
cat > "$tmp/nginx.conf" <<CONF
pid $tmp/nginx.pid;
error_log stderr;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port;
    root $app;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass $fcgi;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:$app /socket=tcp:$fcgi &
nginx -c "$tmp/nginx.conf" -g 'daemon off;' &
wait -n
