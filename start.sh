#!/usr/bin/env bash
# 构建程序，把示例课程放进程序目录，然后在 Mono 下启动：./start.sh [考试号 课程标识 [参数]]
set -e
cd "$(dirname "$0")"
dotnet build src/FenbeTec.csproj
out=src/bin/Debug/net48
mkdir -p $out/Ncre/Office
[ -f $out/Ncre/Office/JFTExam.db ] || cat src/Schema.sql sample/Office/Course.sql | sqlite3 $out/Ncre/Office/JFTExam.db
cp sample/Office/1.Rar $out/Ncre/Office/
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit PATH="$PWD/stubs/bin:$PATH"
[ $# -gt 0 ] || set -- 1 Office
if [ -n "$DISPLAY" ]; then exec mono $out/FenbeTec.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1400x900x24" mono $out/FenbeTec.exe "$@"
