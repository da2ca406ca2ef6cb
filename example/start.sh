#!/bin/bash
# Builds the library, lays out the example site (bin/ and the style folder) and serves it
# with mono-fastcgi-server4 behind nginx on 127.0.0.1. Stops both on Ctrl-C.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
SITE=${SITE:-/tmp/easymenu-site}
rm -rf "$SITE" && mkdir -p "$SITE/bin" "$SITE/tmp"
dotnet build src -c Release -nologo -v q -o "$SITE/bin"
cp example/Default.aspx example/star.svg "$SITE/"
cp -r src/styles "$SITE/"
cat > "$SITE/nginx.conf" <<CONF
daemon off;
pid $SITE/nginx.pid;
error_log $SITE/nginx-error.log;
events { worker_connections 64; }
http {
	include /etc/nginx/mime.types;
	access_log off;
	client_body_temp_path $SITE/tmp; fastcgi_temp_path $SITE/tmp; proxy_temp_path $SITE/tmp;
	server {
		listen 127.0.0.1:$PORT;
		root $SITE;
		index Default.aspx;
		location ~ \.(aspx|axd)\$ {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:$((PORT + 1));
		}
	}
}
CONF
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1)) > "$SITE/mono.log" 2>&1 &
nginx -c "$SITE/nginx.conf" &
echo "EasyMenu example: http://127.0.0.1:$PORT/Default.aspx"
wait
