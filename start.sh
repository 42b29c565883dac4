#!/bin/sh
# Serves the page at http://127.0.0.1:8080/_Default.aspx; run from the root, .sql files add rows.
python3 stubs/sqlserver.py 1433 src/App_Data/users.sql "$@" &
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -c "$PWD/nginx.conf"
