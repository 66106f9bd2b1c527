#!/usr/bin/env bash
# Installs what a new Debian machine lacks to build, run and test the site.
set -e
pkgs="mono-complete mono-fastcgi-server4 nginx-light sqlite3"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
