#!/bin/bash
# Installs and starts what the application and its tests need (Mono, the FastCGI host, nginx, MariaDB)
# and makes the database Database1 from src/App_Data/Database1.sql. Run as root; safe to run again.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v mariadb >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update
    apt-get install -y mono-devel mono-fastcgi-server4 libmono-microsoft-web-infrastructure1.0-cil nginx-light mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mariadbd-safe >/dev/null 2>&1 &)
    for i in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "SET GLOBAL old_mode='NO_NULL_COLLATION_IDS';
CREATE DATABASE IF NOT EXISTS Database1;
CREATE USER IF NOT EXISTS 'services'@'localhost' IDENTIFIED BY 'services';
CREATE USER IF NOT EXISTS 'services'@'127.0.0.1' IDENTIFIED BY 'services';
GRANT ALL ON Database1.* TO 'services'@'localhost';
GRANT ALL ON Database1.* TO 'services'@'127.0.0.1';"
if [ -z "$(mariadb -N -e "SHOW TABLES FROM Database1 LIKE 'AttendanceTables'")" ]; then
    mariadb Database1 < src/App_Data/Database1.sql
fi
