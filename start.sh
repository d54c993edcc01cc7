#!/bin/bash
# Starts the program with its stand-ins: the SQL Server stand-in on 127.0.0.1:1433 (data in
# ./data, set up with db/schema.sql on the first start) and the printer stand-in (cupsd with a
# cups-pdf queue as the default printer). Needs an X display:
#   xvfb-run -a bash start.sh
set -e
cd "$(dirname "$0")"
dotnet build src/MachineMain.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServerStandIn.csproj -nologo -v q

bash stubs/printer.sh

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll --user erp --password 'Erp#2026' --data data db/schema.sql &
SERVER=$!
trap 'kill $SERVER' EXIT
until (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; do
    kill -0 $SERVER
    sleep 0.2
done

export EXCEL_STANDIN_FILE="${EXCEL_STANDIN_FILE:-$PWD/excel-export.txt}"
mono src/bin/Debug/net48/MachineMain.exe
