#!/bin/bash
# Starts Systemsjekk with everything it talks to on this machine:
#   ./start.sh [alt|bst|smartsenter]      (default alt; run as root, under X or xvfb-run -a)
# Builds the program if it is missing, adds the hosts entries, seeds the PC stand-in
# (stubs/windows/seed.sh), starts the SQL Server, FTP and IP page stand-ins unless their port
# already answers, puts the Windows program stand-ins on PATH and runs the program with Mono.
# Server output goes to /tmp/sjekk-sqlserver.log, /tmp/sjekk-ftp.log and /tmp/sjekk-web.log.
# NTLM_USER_FILE names the PC's Windows user (stubs/windows/windowsbruker) for the program's Windows
# logins (Integrated Security, through gss-ntlmssp) and for the SQL Server stand-in that checks them.
set -e
mode=${1:-alt}
cd "$(dirname "$0")"
rot=$(pwd)
exe="$rot/src/bin/Debug/net48/Sjekk_programvare.exe"

if [ ! -f "$exe" ]; then
    (cd src && dotnet build)
fi

for navn in files.example www.nextgentel.no; do
    grep -qwF "$navn" /etc/hosts || echo "127.0.0.1 $navn" >> /etc/hosts
done

stubs/windows/seed.sh

# svarer PORT: true when something listens on 127.0.0.1:PORT
svarer() {
    (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null
}

# start_server PORT LOG COMMAND...: start COMMAND unless PORT answers, then wait for "ready"
start_server() {
    local port=$1 logg=$2
    shift 2
    if svarer "$port"; then
        return
    fi
    setsid "$@" > "$logg" 2>&1 < /dev/null &
    local pid=$!
    for i in $(seq 60); do
        if grep -q ready "$logg"; then
            return
        fi
        if ! kill -0 "$pid" 2>/dev/null; then
            break
        fi
        sleep 0.5
    done
    echo "start.sh: no \"ready\" in $logg" >&2
}

export NTLM_USER_FILE="$rot/stubs/windows/windowsbruker"
if [ -f stubs/sqlserver/sqlserver.py ]; then
    start_server 1433 /tmp/sjekk-sqlserver.log /usr/bin/python3 stubs/sqlserver/sqlserver.py --data "/Calvidor/Calvidor Total/Data"
else
    echo "start.sh: stubs/sqlserver/sqlserver.py is missing, running without SQL Server" >&2
fi
start_server 21 /tmp/sjekk-ftp.log /usr/bin/python3 stubs/ftp/ftpserver.py
start_server 80 /tmp/sjekk-web.log /usr/bin/python3 stubs/web/ipserver.py

export PATH="$rot/stubs/windows/programmer:$PATH"
export MONO_IOMAP=all
exec mono "$exe" "$mode"
