#!/bin/sh
# Stand-in workflow engine start: sh bin/AuditEngine.sh <plug-in assembly> <plug-in class> <do|undo> <action> [name=value ...]
bin=$(cd "$(dirname "$0")" && pwd)
MONO_IOMAP=all exec mono "$bin/AuditEngine.exe" "$@"
