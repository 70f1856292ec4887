#!/bin/bash
# Stand-in for access points: stops the simulated APs of start-aps.sh and removes their network namespace.
pids=$(ip netns pids zap 2>/dev/null)
[ -n "$pids" ] && kill $pids 2>/dev/null
for i in $(seq 50); do [ -z "$(ip netns pids zap 2>/dev/null)" ] && break; sleep 0.1; done
ip netns del zap 2>/dev/null
ip link del zap0 2>/dev/null
true
