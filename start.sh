#!/bin/bash
# 启动 TELMENIA 网站: MariaDB (代替 SQL Server), fastcgi-mono-server4 和 nginx (代替 IIS), 只在 127.0.0.1 上.
# 端口取 TELMENIA_PORT (默认 8080). "./start.sh stop" 停止网站.
cd "$(dirname "$0")"
top=$PWD
port=${TELMENIA_PORT:-8080}
run=$top/.run
if [ "$1" = stop ]; then
	nginx -p "$run" -c "$run/nginx.conf" -s stop
	kill "$(cat "$run/fastcgi.pid")"
	exit 0
fi
set -e
dotnet build -v q -nologo TELMENIA/TELMENIA.csproj
service mariadb status >/dev/null || service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS TelmeNia DEFAULT CHARSET utf8mb4; CREATE USER IF NOT EXISTS 'telmenia'@'localhost' IDENTIFIED BY 'telmenia'; GRANT ALL ON TelmeNia.* TO 'telmenia'@'localhost'"
mysql TelmeNia < TELMENIA/src/Config/TelmeNia.sql
mkdir -p "$run"
fastcgi-mono-server4 /applications=/:$top/TELMENIA/src/ /socket=tcp:127.0.0.1:$((port + 1)) > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed "s|@PORT@|$port|; s|@FASTCGI@|$((port + 1))|; s|@ROOT@|$top/TELMENIA/src|; s|@RUN@|$run|" TELMENIA/nginx.conf > "$run/nginx.conf"
nginx -p "$run" -c "$run/nginx.conf"
url=http://127.0.0.1:$port/Web/CustomerList.aspx
# 第一次请求时编译页面
for i in $(seq 60); do curl -sf -o /dev/null "$url" && break; sleep 2; done
echo "$url"
