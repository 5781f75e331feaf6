#!/usr/bin/env bash
# Installs, builds, tests and starts RuTast on Debian: net48 built with the .NET SDK, run by Mono.
#   bash run.sh test               install what is missing, build, run the tests
#   bash run.sh start [file.rtf]   start the program on $DISPLAY (an Xvfb of its own when unset)
set -eu
top=$(cd "$(dirname "$0")" && pwd)
cd "$top"
packages="mono-complete xvfb openbox xdotool gcc libx11-dev libxtst-dev cups printer-driver-cups-pdf fp-utils"

install() {
    if ! dpkg -s $packages >/dev/null 2>&1; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
    fi
}

build() {
    dotnet build tests/RuTast.Tests/RuTast.Tests.csproj -nologo -v q
    gcc -shared -fPIC -o stubs/libuser32.so stubs/user32.c -lX11 -lXtst
}

environment() {
    # The keyboard settings of the first start come from the UI language: C gives none.
    case "${LANG:-C}" in C|C.*|POSIX) LANG=en_US.UTF-8 ;; esac
    export MONO_IOMAP=all LANG
    export PATH="$top/stubs:$PATH" LD_LIBRARY_PATH="$top/stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
    # With no display, an Xvfb of its own: $1 the display, $2 "wm" for the window manager openbox
    # (without one, or under twm, Mono's windows lose the keyboard after a dialog; the tests expect none).
    if [ -z "${DISPLAY:-}" ]; then
        export DISPLAY=$1
        pgrep -f "Xvfb $1 " >/dev/null || { Xvfb $1 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 2; }
        if [ "${2:-}" = wm ]; then
            pgrep -f "openbox --sm-disable" >/dev/null || { openbox --sm-disable >/dev/null 2>&1 & sleep 1; }
        fi
    fi
    bash stubs/printer.sh >/dev/null
}

case "${1:-}" in
test)
    install
    build
    runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')nunit.consolerunner/3.16.3/tools/nunit3-console.exe
    results=$(mktemp -d)
    environment :98
    # A fresh home: the trial starts anew, and no settings or recent files of a user are read.
    export HOME="$results/home" LANG=en_US.UTF-8
    mkdir -p "$HOME"
    status=0
    mono "$runner" tests/RuTast.Tests/bin/Debug/net48/RuTast.Tests.dll --noheader \
        --work="$results" || status=$?
    sed -n 's/.*<test-run [^>]* passed="\([0-9]*\)" failed="\([0-9]*\)".*/\1 passed, \2 failed/p' \
        "$results/TestResult.xml"
    exit $status
    ;;
start)
    shift
    environment :99 wm
    exec mono src/bin/Debug/net48/RuTast.exe "$@"
    ;;
*)
    echo "usage: bash run.sh test | start [file.rtf]" >&2
    exit 2
    ;;
esac
