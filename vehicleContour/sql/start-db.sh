#!/usr/bin/env bash
# Installs MariaDB where missing, starts it on 127.0.0.1 (no systemd), creates the database and
# user that appConfig.ini [sqldata] names and loads vehicleContour.sql. Safe to run again.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
sudo=(); [ "$(id -u)" = 0 ] || sudo=(sudo)
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
  "${sudo[@]}" apt-get update -q </dev/null
  "${sudo[@]}" apt-get install -y -q mariadb-server </dev/null
fi
if ! "${sudo[@]}" mysqladmin ping >/dev/null 2>&1; then
  "${sudo[@]}" mkdir -p /run/mysqld
  "${sudo[@]}" chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || "${sudo[@]}" mariadb-install-db --user=mysql >/dev/null
  "${sudo[@]}" bash -c 'nohup mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 </dev/null &'
  for _ in $(seq 60); do "${sudo[@]}" mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
"${sudo[@]}" mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS vehicleContour CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'vcm'@'%' IDENTIFIED BY 'vcm100';
GRANT ALL ON vehicleContour.* TO 'vcm'@'%';
SQL
"${sudo[@]}" mysql vehicleContour < vehicleContour.sql
