#!/usr/bin/env bash
# 编译并启动网站：MariaDB（未运行时才启动）、fastcgi-mono-server4 和 nginx，都只绑定 127.0.0.1。
# 启动的进程号记在 .run/*.pid，scripts/stop.sh 只停这些进程。
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
PORT=${PORT:-8080}          # 网站端口（nginx）；mono 的 FastCGI 端口为 PORT+1
FCGI_PORT=$((PORT + 1))
RUN=$ROOT/.run
mkdir -p "$RUN/tmp"

dotnet build Hospital.slnx -nologo -v q

# MariaDB
if ! mysqladmin ping --silent 2>/dev/null; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    /usr/sbin/mariadbd --user=mysql --bind-address=127.0.0.1 > "$RUN/mariadb.log" 2>&1 &
    echo $! > "$RUN/mariadb.pid"
    for i in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS Hospital CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'hospital'@'localhost' IDENTIFIED BY 'hospital';
  CREATE USER IF NOT EXISTS 'hospital'@'127.0.0.1' IDENTIFIED BY 'hospital';
  GRANT ALL ON Hospital.* TO 'hospital'@'localhost';
  GRANT ALL ON Hospital.* TO 'hospital'@'127.0.0.1';"
mysql Hospital < src/Web/App_Data/Hospital.sql

# mono 的 FastCGI 服务
fastcgi-mono-server4 /applications=/:"$ROOT/src/Web" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/mono.log" 2>&1 &
echo $! > "$RUN/mono.pid"

# nginx
cat > "$RUN/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_max_body_size 10m;
    client_body_temp_path $RUN/tmp/body;
    fastcgi_temp_path $RUN/tmp/fastcgi;
    proxy_temp_path $RUN/tmp/proxy;
    uwsgi_temp_path $RUN/tmp/uwsgi;
    scgi_temp_path $RUN/tmp/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT/src/Web;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" -p "$RUN" > "$RUN/nginx.log" 2>&1 &
echo $! > "$RUN/nginx.pid"

URL=http://127.0.0.1:$PORT
echo "$URL" > "$RUN/url"
for i in $(seq 180); do
    curl -sf -o /dev/null "$URL/Admin/Login.aspx" && break
    sleep 1
done
curl -sf -o /dev/null "$URL/Admin/Login.aspx" || { echo "site did not answer, see $RUN/*.log"; exit 1; }
echo "Site: $URL/Admin/Login.aspx"
