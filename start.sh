#!/usr/bin/env bash
# Starts PelvoNor as a user runs it: builds, starts the store's service stand-in on 127.0.0.1:5080,
# puts the Windows Installer and "net user" stand-ins on PATH, and runs the program under Mono
# (under Xvfb when no display is set). The service stand-in stops when the program exits.
set -e
cd "$(dirname "$0")"
dotnet build PelvoNor.slnx -c Release -nologo -v q
msiexec=stubs/msiexec/bin/Release/net48
chmod +x $msiexec/msiexec.exe stubs/bin/net
export PATH="$PWD/$msiexec:$PWD/stubs/bin:$PATH" MONO_IOMAP=all
mono stubs/Server/bin/Release/net48/Server.exe 5080 &
server=$!
trap 'kill $server' EXIT
sleep 1
if [ -z "$DISPLAY" ]; then xvfb-run -a mono src/bin/Release/net48/PelvoNor.exe; else mono src/bin/Release/net48/PelvoNor.exe; fi
