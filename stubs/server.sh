#!/bin/bash
# Stand-in for the HistoryExplorer download server. It serves download/historydata/ (the list of
# archives, each archive's list of data files "file - description", their versions "file version"
# and the data files as zips with their images under images/) and download/software/version.txt
# (the newest program version).
# Serves a copy of stubs/www on http://127.0.0.1:PORT (PORT = $1, default 8765) with
# python3 -m http.server, in the foreground (background it to use it; the script execs the
# server, so killing the script's pid stops it). listofarchives.txt is a template: "@PORT@"
# becomes the port in the served copy, so both archives point at this server.
# There is no licence page: /license/check answers 404, so every key is refused.
PORT="${1:-8765}"
# The copy lives in one folder per port, replaced at each start.
WWW="${TMPDIR:-/tmp}/historyexplorer-stub-$PORT"
rm -rf "$WWW" && mkdir -p "$WWW" || exit 1
cp -r "$(dirname "$0")/www/." "$WWW"
sed -i "s/@PORT@/$PORT/g" "$WWW/download/historydata/listofarchives.txt"
exec python3 -m http.server "$PORT" --bind 127.0.0.1 --directory "$WWW"
