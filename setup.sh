#!/bin/bash
# Installs what is missing (Debian), then starts what DMS_v2 needs on this machine: MariaDB on
# 127.0.0.1 with db/schema.sql, CUPS with the cups-pdf printer "PDF" as the default, and the IP
# address stand-in (stubs/ip_server.py on port 8088). Then builds the program and its tests.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-devel libgdiplus mariadb-server xvfb xauth cups printer-driver-cups-pdf poppler-utils"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
if ! mysqladmin ping >/dev/null 2>&1; then
	mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
	(mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
	for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql < db/schema.sql
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
pgrep -f stubs/ip_server.py >/dev/null || (python3 stubs/ip_server.py >/dev/null 2>&1 &)
dotnet build DMS_v2.csproj -c Release -o bin -nologo -v q
