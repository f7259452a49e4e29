#!/bin/bash
# Uruchamia GWOPApp pod Mono (MONO_IOMAP=all; pod xvfb-run, gdy nie ma ekranu) razem z
# zastępczym serwerem aktualizacji (stubs/UpdateServer) na 127.0.0.1:8731, z którego korzysta
# polecenie "Sprawdź aktualizacje". Serwer udostępnia folder GWOP_AKTUALIZACJE (domyślnie
# zbudowany program, więc aktualizacji brak). Argumenty trafiają do GWOPApp (plik wniosku).
cd "$(dirname "$0")"
dotnet build GWOPApp/GWOPApp.csproj -nologo -v q && dotnet build stubs/UpdateServer/UpdateServer.csproj -nologo -v q || exit 1
APP=GWOPApp/bin/Debug/net48
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "${GWOP_AKTUALIZACJE:-$APP}" 8731 &
trap "kill $!" EXIT
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  xvfb-run -a -s "-screen 0 1280x1024x24" mono $APP/GWOPApp.exe "$@"
else
  mono $APP/GWOPApp.exe "$@"
fi
