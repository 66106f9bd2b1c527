#!/usr/bin/env bash
# Starts the site: nginx on 127.0.0.1:PORT in front of fastcgi-mono-server4 on 127.0.0.1:FCGI_PORT.
#   bash start.sh [--port 8080] [--fcgi-port PORT+1] [--site SollaNor.Web/src]
# Builds when the site has no bin/, makes the data file from App_Data/schema.sql when it is
# missing, and writes the servers' pids to <site>/../run-PORT/pids (stop: kill $(cat that file)).
set -e
root=$(cd "$(dirname "$0")" && pwd)
port=8080; fport=""; site="$root/SollaNor.Web/src"
while [ $# -gt 0 ]; do
  case "$1" in
    --port) port=$2; shift 2 ;;
    --fcgi-port) fport=$2; shift 2 ;;
    --site) site=$2; shift 2 ;;
    *) echo "unknown option $1" >&2; exit 2 ;;
  esac
done
[ -n "$fport" ] || fport=$((port + 1))
site=$(cd "$site" && pwd)
[ -f "$site/bin/SollaNor.Web.dll" ] || dotnet build "$root/SollaNor.sln" -nologo -v q
db="$site/App_Data/SollaNor.db"
[ -f "$db" ] || sqlite3 "$db" < "$site/App_Data/schema.sql"
run="$(dirname "$site")/run-$port"
mkdir -p "$run/tmp"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run/tmp;
  fastcgi_temp_path $run/tmp;
  proxy_temp_path $run/tmp;
  server {
    listen 127.0.0.1:$port;
    root $site;
    rewrite "(?i)^(.*)\.aspx$" \$1.aspx;
    rewrite "(?i)^.*\.html$" /templets.aspx last;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_index Default.aspx;
      fastcgi_pass 127.0.0.1:$fport;
    }
  }
}
CONF
export MONO_IOMAP=all
# the site keeps its own settings in xml/web.config: writing them must not restart the application
export MONO_MANAGED_WATCHER=disabled
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fport /printlog=false > "$run/mono.log" 2>&1 &
mpid=$!
nginx -c "$run/nginx.conf" -p "$run" > "$run/nginx.log" 2>&1 &
npid=$!
echo "$mpid $npid" > "$run/pids"
for i in $(seq 1 60); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/OperaTips.aspx" || true)
  [ "$code" = 200 ] && break
  sleep 1
done
echo "SollaNor: http://127.0.0.1:$port/ (pids $mpid $npid in $run/pids)"
