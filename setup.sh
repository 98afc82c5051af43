#!/usr/bin/env bash
# Installs the hosts (Mono, its FastCGI server, nginx, PostgreSQL), starts PostgreSQL
# and makes the database bus afresh from the schema.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-complete libmono-microsoft-web-infrastructure1.0-cil \
    mono-fastcgi-server4 nginx-light postgresql > /dev/null
service postgresql start
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
drop database if exists bus;
drop role if exists bus;
create role bus login password 'bus';
create database bus owner bus;
SQL
PGPASSWORD=bus psql -h localhost -U bus -d bus -q -v ON_ERROR_STOP=1 \
    -f 002_BusSummary/src/Com.DortaLio.Bus.Domain/schema.sql
