#!/bin/sh
# Start of the report server host under Mono: sh bin/ReportServerHost.sh [designer | myreports | report <code> |
# file <report file> | print <category guid> | vouchers | menu <menu id>]
# It first makes the registry key of the install the designer reads its icons by (Mono keeps the registry in files),
# with the install path pointing at this build output, and the version files the resource service (029) starts from.
bin=$(cd "$(dirname "$0")" && pwd)
[ -f /U8MultiLangFramework/version ] || { mkdir -p /U8MultiLangFramework &&
  cp "$bin/../029_SelsaRoU8FrameworkResource/U8MultiLangFramework/"* /U8MultiLangFramework/; }
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/selsaro/wf/v8.700/install/currentinstpath"
mkdir -p "$key"
printf '<values>\n<value name="" type="string">%s</value>\n</values>\n' "$bin" > "$key/values.xml"
MONO_IOMAP=all exec mono "$bin/ReportServerHost.exe" "$@"
