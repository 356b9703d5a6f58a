#!/bin/sh
# Startet den lokalen Beispiel-WFS (MapServer hinter lighttpd) auf 127.0.0.1:${WFS_PORT:-8089}:
#   /wfs             offen
#   /geschuetzt/wfs  mit HTTP-Basic-Anmeldung (Benutzer aus benutzer.txt)
set -e
dir=$(cd "$(dirname "$0")" && pwd)
run=${TMPDIR:-/tmp}/okstra-wfs
mkdir -p "$run"
cat > "$run/mapserver.conf" <<EOC
CONFIG
  ENV
    MS_MAPFILE "$dir/wfs.map"
  END
END
EOC
cat > "$run/lighttpd.conf" <<EOC
server.modules = ("mod_alias", "mod_auth", "mod_authn_file", "mod_setenv", "mod_cgi")
server.bind = "127.0.0.1"
server.port = ${WFS_PORT:-8089}
server.document-root = "$run"
server.pid-file = "$run/lighttpd.pid"
server.errorlog = "$run/error.log"
alias.url = ("/wfs" => "/usr/lib/cgi-bin/mapserv", "/geschuetzt/wfs" => "/usr/lib/cgi-bin/mapserv")
cgi.assign = ("mapserv" => "")
setenv.add-environment = ("MAPSERVER_CONFIG_FILE" => "$run/mapserver.conf")
auth.backend = "plain"
auth.backend.plain.userfile = "$dir/benutzer.txt"
auth.require = ("/geschuetzt/" => ("method" => "basic", "realm" => "WFS", "require" => "valid-user"))
EOC
[ -f "$run/lighttpd.pid" ] && kill "$(cat "$run/lighttpd.pid")" 2>/dev/null && sleep 1
lighttpd -f "$run/lighttpd.conf"
