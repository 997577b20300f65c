#!/bin/sh
# Stand-in UI engine start: sh bin/UIEngine.sh <program code> <task> [name=value ...] [<task> [name=value ...] ...], or for a process-framework screen <controller class> [<flow class>] <task> [name=value ...] ...
# It first makes what the product's installer makes: the install path key (Mono keeps the registry in files), pointing at this build output.
bin=$(cd "$(dirname "$0")" && pwd)
reg="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/selsaro/wf/v8.700/install/currentinstpath"
mkdir -p "$reg"
printf '<values>\n<value name="" type="string">%s/</value>\n</values>\n' "$bin" > "$reg/values.xml"
MONO_IOMAP=all exec mono "$bin/UIEngine.exe" "$@"
