#!/usr/bin/env bash
# Starts the site: Mono's FastCGI server with this folder as application /, and nginx in front
# on 127.0.0.1:$PORT (default 8080). Build first (dotnet build). Ctrl+C stops both.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
fastcgi_port=${FASTCGI_PORT:-9000}
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM

sed -e "s|@PORT@|$port|" -e "s|@FASTCGI_PORT@|$fastcgi_port|" -e "s|@ROOT@|$root|" "$root/nginx.conf" > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fastcgi_port" &
nginx -e stderr -p "$run" -c "$run/nginx.conf" -g "daemon off; pid $run/nginx.pid;" &
echo "http://127.0.0.1:$port/dataentrysclplanlegacywaste_masteredit.aspx"
wait
