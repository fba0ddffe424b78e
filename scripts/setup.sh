#!/usr/bin/env bash
# Installs what a fresh machine lacks, starts MariaDB and lays a database: setup.sh <database>
# (schema, the K3 stand-in tables; db/demo.sql too when the database has no departments yet and
# a second argument "demo" is given).
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-devel libgdiplus xvfb xauth fonts-wqy-microhei mariadb-server; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  (service mariadb start || service mysql start) >/dev/null 2>&1 || (mkdir -p /run/mysqld && chown mysql /run/mysqld && (mysqld_safe >/dev/null 2>&1 &))
  for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
db="$1"
mysql -e "CREATE DATABASE IF NOT EXISTS $db CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
  CREATE USER IF NOT EXISTS 'hx'@'localhost' IDENTIFIED BY 'hx'; GRANT ALL ON $db.* TO 'hx'@'localhost';"
mysql "$db" < stubs/k3.sql
mysql "$db" < db/schema.sql
if [ "$2" = "demo" ] && [ "$(mysql -N "$db" -e 'select count(*) from Gy_Department')" = "0" ]; then
  mysql "$db" < db/demo.sql
fi
