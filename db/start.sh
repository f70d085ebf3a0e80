#!/usr/bin/env bash
# Installs and starts MariaDB, creates the database and user of src/App.config, loads the schema.
set -e
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
mariadb-admin ping --silent >/dev/null 2>&1 || service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS mantenimiento;
  CREATE USER IF NOT EXISTS 'mantenimiento'@'localhost' IDENTIFIED BY 'mantenimiento';
  GRANT ALL ON mantenimiento.* TO 'mantenimiento'@'localhost';"
mariadb mantenimiento < schema.sql
