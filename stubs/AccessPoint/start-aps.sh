#!/bin/bash
# Stand-in for access points: makes network namespace "zap", linked to the host by the veth "zap0"
# (10.77.41.1/24, the adapter SELECTED_NIC names), and starts the simulated APs in it (built with the
# solution; this script builds nothing):
#   10.77.41.11 LabAP1 (INI)   10.77.41.12 LabAP2 (CLI)   10.77.41.13 LabAP3 (XML)
# FTP login: $AP_USER / $AP_PASSWORD (default admin / 1234). Other settings: $AP_CONFIG (the program's
# config.cfg), $AP_EXE (else the newest build).
# Log: /tmp/zap-aps.log. Needs root and iproute2. Returns when the APs answer; stop them with stop-aps.sh.
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe=${AP_EXE:-$(ls -t "$here"/bin/*/net48/AccessPoint.exe 2>/dev/null | head -1)}
[ -f "$exe" ] || { echo "AccessPoint.exe not built (dotnet build ZENVIVIK.sln)" >&2; exit 1; }
"$here/stop-aps.sh"
ip netns add zap
ip link add zap0 type veth peer name zap1 netns zap
ip addr add 10.77.41.1/24 dev zap0
ip link set zap0 up
ip -n zap link set lo up
ip -n zap addr add 10.77.41.2/24 dev zap1
ip -n zap link set zap1 up
for n in 11 12 13; do ip -n zap addr add 10.77.41.$n/32 dev zap1; done
ip netns exec zap mono "$exe" "${AP_CONFIG:-$here/../../ZENVIVIK/config.cfg}" "${AP_USER:-admin}" "${AP_PASSWORD:-1234}" zap1 \
    10.77.41.11=LabAP1 10.77.41.12=LabAP2 10.77.41.13=LabAP3 > /tmp/zap-aps.log 2>&1 &
for i in $(seq 100); do
    grep -q '^ready' /tmp/zap-aps.log && exit 0
    kill -0 $! 2>/dev/null || break
    sleep 0.2
done
cat /tmp/zap-aps.log >&2
exit 1
