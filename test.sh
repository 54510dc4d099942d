#!/bin/bash
# 构建全部, 准备 TelmeNia 数据库并启动网站 (start.sh), 运行所有 NUnit 测试, 然后停止所启动的服务.
cd "$(dirname "$0")"
service mariadb status >/dev/null 2>&1 || stop_mariadb=1
dotnet build -v q -nologo tests/TELMENIA.Tests.csproj || exit 1
./start.sh || exit 1
runner=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')nunit.consolerunner/3.16.3/tools/nunit3-console.exe
mono "$runner" tests/bin/TELMENIA.Tests.dll --result=tests/bin/TestResult.xml
rc=$?
./start.sh stop
[ -n "$stop_mariadb" ] && service mariadb stop
exit $rc
