#!/usr/bin/env bash
# Starts VELDALIX on 127.0.0.1: PostgreSQL (5433), the SQL Server stand-in (1433), MariaDB (3306: the eROC tool's
# database the eROC imports read through ODBC), the outside-hosts stand-in
# stubs/OnlineServices (8090: internet/version check, MCA portal, SMS), an SMTP server (2525, aiosmtpd: each mail kept
# in the Maildir .run/mail), fastcgi-mono-server4 serving
# VELDALIX (9000) and nginx in front of it (8080; the hosted edition of the same site, whose admin back office opens,
# on 8081 through 9001; the SD (subscription, mobile/OTP) workflow edition on 8082 through 9002), then prints the start
# URLs and stays up until stopped (Ctrl-C).
#   ./start.sh              build if needed, start, wait
#   ./start.sh --background start and return (used by test.sh)
#   ./start.sh stop         stop what a --background start left running
#   ./start.sh --fresh ...  begin with an empty database server and an empty attachments folder
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
# Another instance (a checkout of its own, or a copy of the site) can be run by setting RUN and the ports (SITE too for a copy).
RUN=${RUN:-$ROOT/.run} SITE=${SITE:-$ROOT/VELDALIX}
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
PGPORT=${PGPORT:-5433} SQLPORT=${SQLPORT:-1433} FCGIPORT=${FCGIPORT:-9000} HTTPPORT=${HTTPPORT:-8080} ONLINEPORT=${ONLINEPORT:-8090}
SAASPORT=${SAASPORT:-$((HTTPPORT+1))} SDPORT=${SDPORT:-$((HTTPPORT+2))}

stop_all() {
  for f in "$RUN"/*.pid; do [ -f "$f" ] && { kill "$(cat "$f")" 2>/dev/null || true; }; rm -f "$f"; done
  [ -d "$RUN/pg" ] && as_pg "$PGBIN/pg_ctl -D '$RUN/pg' -m fast stop" >/dev/null 2>&1 || true
}
as_pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/bash -c "$1"; else bash -c "$1"; fi; }
wait_port() { for i in $(seq 1 120); do (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.5; done; echo "port $1 did not open" >&2; return 1; }

if [ "$1" = stop ]; then stop_all; exit 0; fi
FRESH=0; BG=0
for a in "$@"; do case $a in --fresh) FRESH=1;; --background) BG=1;; esac; done

stop_all
# a fresh start also drops the files the site wrote in attachments/ (reports, backups, uploads) before
[ $FRESH = 1 ] && { rm -rf "$RUN"; find "$SITE/attachments" -mindepth 1 ! -name .gitkeep -delete 2>/dev/null; }
mkdir -p "$RUN/logs"
[ "$(id -u)" = 0 ] && chown postgres "$RUN" "$RUN/logs" && chmod 755 "$RUN"

# build
[ "$SITE" = "$ROOT/VELDALIX" ] && { dotnet build "$SITE/VELDALIX.csproj" -nologo -v q >"$RUN/logs/build.log" 2>&1 || { tail -30 "$RUN/logs/build.log"; exit 1; }; }
dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -nologo -v q -p:BaseIntermediateOutputPath="$RUN/obj/" -o "$RUN/SqlServer" >>"$RUN/logs/build.log" 2>&1 || { tail -30 "$RUN/logs/build.log"; exit 1; }

# PostgreSQL, a private cluster
if [ ! -f "$RUN/pg/PG_VERSION" ]; then
  as_pg "$PGBIN/initdb -D '$RUN/pg' -U postgres --auth=trust -E UTF8 --locale=C.UTF-8" >"$RUN/logs/initdb.log" 2>&1
fi
# (veldalix.site: the site's folder, where a procedure writes the files the site hands out: sp_EX_BA_CE's backups)
mkdir -p "$SITE/FinalProcess/BackUp"; [ "$(id -u)" = 0 ] && chown postgres "$SITE/FinalProcess/BackUp"
as_pg "$PGBIN/pg_ctl -D '$RUN/pg' -l '$RUN/logs/postgres.log' -o '-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1 -c veldalix.site=$SITE' -w start" >/dev/null
export PATH="$ROOT/stubs/SQLCMD:$PATH" MONO_IOMAP=all PGPORT

# SQL Server stand-in
dotnet "$RUN/SqlServer/SqlServer.dll" --port $SQLPORT --pg "Host=127.0.0.1;Port=$PGPORT;Username=postgres" \
  >"$RUN/logs/sqlserver.log" 2>&1 & echo $! >"$RUN/sqlserver.pid"
wait_port $SQLPORT

# the eROC tool's MySQL database, which the eROC imports read through ODBC ("MySQL ODBC 3.51 Driver", here MariaDB's
# Connector/ODBC under that name): a private MariaDB server on MYSQLPORT (3306 beside the default ports), user root
MYSQLPORT=${MYSQLPORT:-$((3306 + SQLPORT - 1433))}
if [ ! -d "$RUN/mysql/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$RUN/mysql" --user="$(id -un)" --auth-root-authentication-method=normal >"$RUN/logs/mysql-install.log" 2>&1
fi
mariadbd --no-defaults --datadir="$RUN/mysql" --user="$(id -un)" --port=$MYSQLPORT --bind-address=127.0.0.1 \
  --socket="$RUN/mysql.sock" --skip-name-resolve >"$RUN/logs/mysql.log" 2>&1 & echo $! >"$RUN/mysql.pid"
wait_port $MYSQLPORT
printf '[MySQL ODBC 3.51 Driver]\nDriver=libmaodbc.so\n' >"$RUN/odbcinst.ini"
export ODBCSYSINI="$RUN"

# the outside hosts (web.config appSettings point at 127.0.0.1:8090)
python3 "$ROOT/stubs/OnlineServices/online.py" $ONLINEPORT "$SITE" "$RUN" >"$RUN/logs/online.log" 2>&1 & echo $! >"$RUN/online.pid"
wait_port $ONLINEPORT

# mail: a real SMTP server (aiosmtpd) keeping each message in the Maildir $RUN/mail
# (lines up to 20,000 characters, as mail servers accept: the program sends long HTML lines unwrapped)
/usr/bin/python3 -c 'import aiosmtpd.smtp, aiosmtpd.__main__ as m; aiosmtpd.smtp.SMTP.line_length_limit = 20000; m.main()' \
  -n -l 127.0.0.1:${SMTPPORT:-2525} -c aiosmtpd.handlers.Mailbox "$RUN/mail" >"$RUN/logs/smtp.log" 2>&1 & echo $! >"$RUN/smtp.pid"
wait_port ${SMTPPORT:-2525}

# another instance's ports: its site is a folder of links to the site's files, with web.config pointing at them
if [ "$SQLPORT:$ONLINEPORT" != 1433:8090 ]; then
  rm -rf "$RUN/site"; mkdir -p "$RUN/site"
  for f in "$SITE"/*; do [ "${f##*/}" = web.config ] || ln -s "$f" "$RUN/site/"; done
  sed -e "s/127.0.0.1,1433;/127.0.0.1,$SQLPORT;/g" -e "s/127.0.0.1:8090/127.0.0.1:$ONLINEPORT/g" "$SITE/web.config" >"$RUN/site/web.config"
  SITE=$RUN/site
fi
# the site
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGIPORT /printlog \
  >"$RUN/logs/fastcgi.log" 2>&1 & echo $! >"$RUN/fastcgi.pid"
# the same site as another edition, on the same database: a folder of links to the site's files, with the web.config
# setting $2 set to true, served on fastcgi port $3
edition() {
  rm -rf "$RUN/$1"; mkdir -p "$RUN/$1"
  for f in "$SITE"/*; do [ "${f##*/}" = web.config ] || ln -s "$f" "$RUN/$1/"; done
  sed "s/key=\"$2\" value=\"false\"/key=\"$2\" value=\"true\"/" "$SITE/web.config" >"$RUN/$1/web.config"
  fastcgi-mono-server4 /applications=/:"$RUN/$1" /socket=tcp:127.0.0.1:$3 /printlog \
    >"$RUN/logs/fastcgi-$1.log" 2>&1 & echo $! >"$RUN/fastcgi-$1.pid"
}
edition saas IsSAAS $((FCGIPORT+1))      # the hosted (SaaS) edition: the one whose admin back office (~/Admin) opens
edition sd IsSDWorkFlow $((FCGIPORT+2))  # the SD workflow: sign-in, sign-up and password by mobile number and OTP
cat >"$RUN/nginx.conf" <<NGINX
daemon off;
pid $RUN/nginx.ngxpid;
error_log $RUN/logs/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/logs/nginx-access.log;
  client_max_body_size 100m;
  client_body_temp_path $RUN/ngx_body; fastcgi_temp_path $RUN/ngx_fcgi; proxy_temp_path $RUN/ngx_proxy;
  uwsgi_temp_path $RUN/ngx_uwsgi; scgi_temp_path $RUN/ngx_scgi;
  fastcgi_read_timeout 600s;
  server {
    listen 127.0.0.1:$HTTPPORT;
    root $SITE;
    location = / { return 302 /Welcome.aspx; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGIPORT;
    }
  }
  server {
    listen 127.0.0.1:$SAASPORT;
    root $RUN/saas;
    location = / { return 302 /Admin/Default.aspx; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((FCGIPORT+1));
    }
  }
  server {
    listen 127.0.0.1:$SDPORT;
    root $RUN/sd;
    location = / { return 302 /Welcome.aspx; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((FCGIPORT+2));
    }
  }
}
NGINX
nginx -c "$RUN/nginx.conf" >"$RUN/logs/nginx.out" 2>&1 & echo $! >"$RUN/nginx.pid"
wait_port $FCGIPORT; wait_port $HTTPPORT; wait_port $((FCGIPORT+1)); wait_port $SAASPORT; wait_port $((FCGIPORT+2)); wait_port $SDPORT
echo "http://127.0.0.1:$HTTPPORT/Welcome.aspx"
echo "admin back office (hosted edition): http://127.0.0.1:$SAASPORT/Admin/Default.aspx"
echo "SD workflow edition: http://127.0.0.1:$SDPORT/Welcome.aspx"
if [ $BG = 0 ]; then trap 'stop_all; exit 0' INT TERM; while true; do sleep 3600 & wait $!; done; fi
