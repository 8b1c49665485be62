#!/bin/bash
# Commands for the stand-in of the vendor's servers (stubs/servers/servers.py):
#   servers.sh hosts             map the host names the program uses to 127.0.0.1 in /etc/hosts
#   servers.sh unhosts           remove those lines again
#   servers.sh start [DATA]      build the installer stand-in, start HTTP :80 and SMTP :25 in the background
#   servers.sh stop [DATA]       stop it
# DATA (default stubs/bin/servers) holds update.json (the version it offers, e.g.
# {"version": "1.1", "how": "optional"}; none = no newer version), files/setup.exe (the installer
# stand-in), requests.log, installer.log and mail/*.eml.
set -e
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
data="$(mkdir -p "${2:-$here/../bin/servers}" && cd "${2:-$here/../bin/servers}" && pwd)"
names="www.update-service.example pdf.example www.pdftools.example www.vendor.example smtp.sina.com"
case "$1" in
hosts)
    grep -q "# zalvitra stand-in servers" /etc/hosts || echo "127.0.0.1 $names # zalvitra stand-in servers" >> /etc/hosts ;;
unhosts)
    sed -i '/# zalvitra stand-in servers/d' /etc/hosts ;;
start)
    mkdir -p "$data/files"
    if [ ! -f "$data/files/setup.exe" ] || [ "$here/installer.cs" -nt "$data/files/setup.exe" ]; then
        printf '%s' "$data/installer.log" > "$data/logpath"
        mcs -nologo -out:"$data/files/setup.exe" -resource:"$data/logpath",logpath "$here/installer.cs"
    fi
    python3 -W ignore "$here/servers.py" "$data" > "$data/servers.out" 2>&1 &
    echo $! > "$data/servers.pid"
    for i in $(seq 50); do grep -q listening "$data/servers.out" 2>/dev/null && exit 0; sleep 0.1; done
    cat "$data/servers.out" >&2; exit 1 ;;
stop)
    [ -f "$data/servers.pid" ] && kill "$(cat "$data/servers.pid")" 2>/dev/null; rm -f "$data/servers.pid" ;;
*)
    sed -n '2,9p' "$0"; exit 2 ;;
esac
