#!/usr/bin/env bash
# プログラムの起動：Webスタンドイン（stubs/WebStub）を 127.0.0.1:${WEBSTUB_PORT:-8089} で動かし、
# http_proxy でプログラムの通信をすべてそこへ向ける。画面が無ければ Xvfb の上で動かす。
cd "$(dirname "$0")"
dotnet build YouTube.sln -v q || exit 1
port=${WEBSTUB_PORT:-8089}
mono stubs/WebStub/bin/Debug/net48/WebStub.exe "$port" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a -s "-screen 0 1024x768x24" mono YouTube/bin/Debug/net48/YouTube.exe
else
  mono YouTube/bin/Debug/net48/YouTube.exe
fi
