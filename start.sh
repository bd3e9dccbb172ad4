#!/bin/bash
# Builds the site and serves src/ at http://127.0.0.1:8080/ through nginx and Mono's FastCGI server,
# with the Kerberos realm and SQL Server stand-ins from stubs/. Ctrl-C or exit stops them all.
root=$(cd "$(dirname "$0")" && pwd)
run=$root/.run
dotnet build "$root/src" -v q -nologo > "$root/.build.log" || { cat "$root/.build.log"; exit 1; }
mkdir -p "$run"
pids=()
stop() {
	kill "${pids[@]}" $(cat "$run/krb/kdc.pid" 2> /dev/null) 2> /dev/null
	wait
}
trap stop EXIT
trap exit INT TERM
. "$root/stubs/realm.sh" "$run/krb"
mono "$root/stubs/SqlServer/bin/Debug/net48/SqlServer.exe" "$root/db/Northwind.sql" &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
pids+=($!)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
events {
}
http {
	access_log off;
	client_body_temp_path $run;
	fastcgi_temp_path $run;
	server {
		listen 127.0.0.1:8080;
		root $root/src;
		location / {
			fastcgi_pass 127.0.0.1:9000;
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
		}
	}
}
CONF
nginx -c "$run/nginx.conf" -p "$run" -e "$run/nginx-error.log" &
pids+=($!)
echo "Serving http://127.0.0.1:8080/SimplePrinting.aspx and /SimplePrintingWithFrames.aspx; Ctrl-C stops."
wait
