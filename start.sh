#!/usr/bin/env bash
# プログラムの起動（画面が無ければ Xvfb の上で）
cd "$(dirname "$0")"
dotnet build YouTube.sln -v q || exit 1
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1024x768x24" mono 001_YouTube/src/bin/Debug/net48/YouTube.exe
fi
exec mono 001_YouTube/src/bin/Debug/net48/YouTube.exe
