#!/bin/sh
# Start of the database patch tool under Mono: sh bin/DBEnginSys.sh [-all | -n:xx-yyyymmdd-NNNNN] [-o]
# It first makes what the tool's installer makes on Windows and the tool reads: the registry keys of the install (Mono
# keeps them in files), with the install path pointing at this build output, and, where they are missing, SpusConfig.xml
# and SpusCscInfo.xml in the common application data folder (/usr/share under Mono). The upgrade window starts on its
# Activated event, which needs a window manager that reports the active window: openbox runs beside the tool.
bin=$(cd "$(dirname "$0")" && pwd)
reg="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software"
mkdir -p "$reg/ufida/spus/install" "$reg/microsoft/windows/currentversion/uninstall/u8v872" "$reg/ufida/u8"
printf '<values>\n<value name="SetupPath" type="string">%s</value>\n</values>\n' "$bin" > "$reg/ufida/u8/values.xml"
csc=/usr/share/UFIDASPUS/csc
mkdir -p "$csc/SpusLog"
[ -f "$csc/SpusConfig.xml" ] || cp "$bin/SpusConfig.xml" "$csc/"
[ -f "$csc/SpusCscInfo.xml" ] || sed "s|setuppath=\"[^\"]*\"|setuppath=\"$bin\"|" "$bin/SpusCscInfo.xml" > "$csc/SpusCscInfo.xml"
openbox >/dev/null 2>&1 & wm=$!
MONO_IOMAP=all mono "$bin/DBEnginSys.exe" "$@"; rc=$?
kill $wm 2>/dev/null; exit $rc
