#!/usr/bin/env bash
# 停止 scripts/start.sh 启动的进程（按 .run/*.pid 中的进程号）
cd "$(dirname "$0")/.."
for name in nginx mono mariadb; do
    f=.run/$name.pid
    [ -f "$f" ] || continue
    pid=$(cat "$f")
    kill "$pid" 2>/dev/null
    for i in $(seq 30); do kill -0 "$pid" 2>/dev/null || break; sleep 1; done
    rm -f "$f"
done
