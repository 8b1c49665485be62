#!/bin/bash
# Host environment wrapper for running the program under Mono on Linux: stubs/hostenv.sh CMD ARGS...
# Builds the fopen shim (stubs/fopenshim.c) into stubs/bin/ if missing, gives Mono a fresh copy of the
# stand-in registry (stubs/registry) in a temp folder, puts the browser stand-in (stubs/browser) first
# on PATH, starts a window manager (openbox) when the X display has none, so that shown windows are
# activated as on a desktop, exports MONO_IOMAP=all, LD_PRELOAD and MONO_REGISTRY_PATH, and execs CMD.
set -e
stubs="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
shim="$stubs/bin/fopenshim.so"
if [ ! -f "$shim" ] || [ "$stubs/fopenshim.c" -nt "$shim" ]; then
    mkdir -p "$stubs/bin"
    gcc -shared -fPIC -O2 -o "$shim" "$stubs/fopenshim.c" -ldl
fi
find "${TMPDIR:-/tmp}" -maxdepth 1 -name 'zalvitra-registry.*' -mmin +720 -exec rm -rf {} + 2>/dev/null || true
reg="$(mktemp -d "${TMPDIR:-/tmp}/zalvitra-registry.XXXXXX")"
cp -r "$stubs/registry/." "$reg/"
if [ -n "${DISPLAY:-}" ] && ! xprop -root _NET_SUPPORTING_WM_CHECK 2>/dev/null | grep -q "window id"; then
    openbox </dev/null >/dev/null 2>&1 &
    for i in 1 2 3 4 5 6 7 8 9 10; do
        xprop -root _NET_SUPPORTING_WM_CHECK 2>/dev/null | grep -q "window id" && break; sleep 0.3
    done
fi
export MONO_IOMAP=all
export LD_PRELOAD="$shim${LD_PRELOAD:+:$LD_PRELOAD}"
export MONO_REGISTRY_PATH="$reg"
export PATH="$stubs/browser:$PATH"
export BROWSER_LOG="${BROWSER_LOG:-$stubs/bin/browser.log}"
exec "$@"
