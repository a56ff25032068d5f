#!/usr/bin/env bash
# 编译、启动网站、运行测试，最后停止网站
set -e
cd "$(dirname "$0")/.."
trap scripts/stop.sh EXIT
scripts/start.sh
HOSPITAL_URL=$(cat .run/url) dotnet test tests/HospitalSite.Tests
