#!/usr/bin/env bash
# Starts the program with the detector stand-in (README: "Start the program with the detector
# stand-in"). Builds if needed, lays out the run folder run/, opens a serial pair with socat,
# links its program end as run/COM1, starts the detector stand-in (stubs/DeviceStandIn) on the
# other end and the program under Mono (MONO_IOMAP=all, LD_PRELOAD of stubs/ptyioctl) from run/.
# Stops what it started when the program ends, and when it restarted itself (an update, low
# memory: Program.RestartApplication), when the restarted program ends.
#
#   ./start.sh [--xvfb] [--rebuild] [stand-in options...]
#     --xvfb      run the program under xvfb-run (headless)
#     --rebuild   build even if the outputs are there
#     other options go to the stand-in: --runup <s>, --leakrate <v>, --error <no>,
#     --warning <no>, --set <cmd>=<v>, --verbose (see stubs/DeviceStandIn/Program.cs)
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$PWD"

XVFB=0
REBUILD=0
STANDIN_ARGS=()
while [ $# -gt 0 ]; do
    case "$1" in
        --xvfb) XVFB=1 ;;
        --rebuild) REBUILD=1 ;;
        -h|--help) sed -n '2,14p' "$0"; exit 0 ;;
        *) STANDIN_ARGS+=("$1") ;;
    esac
    shift
done

for tool in dotnet mono socat gcc; do
    command -v "$tool" >/dev/null || { echo "start.sh: $tool is missing (see README, Packages)" >&2; exit 1; }
done
if [ "$XVFB" = 1 ]; then
    command -v xvfb-run >/dev/null || { echo "start.sh: xvfb-run is missing (apt-get install xvfb xauth)" >&2; exit 1; }
fi

# build outputs stay in the git-ignored bin/ folders, or under $ARTIFACTS if it is set;
# $RUN_DIR replaces the run folder run/
BUILD_ARGS=()
APP_OUT="$ROOT/src/bin/Debug/net48"
STANDIN_OUT="$ROOT/stubs/DeviceStandIn/bin/Debug/net48"
PRELOAD="$ROOT/stubs/ptyioctl/bin/libptyioctl.so"
if [ -n "${ARTIFACTS:-}" ]; then
    BUILD_ARGS=(--artifacts-path "$ARTIFACTS")
    APP_OUT="$ARTIFACTS/bin/LDS3000RC/debug"
    STANDIN_OUT="$ARTIFACTS/bin/DeviceStandIn/debug"
    PRELOAD="$ARTIFACTS/libptyioctl.so"
fi
RUN="${RUN_DIR:-$ROOT/run}"

# ---- build if needed (an output older than any of its sources is rebuilt) ----
newer_than() {  # newer_than <file> <dir>... : true if some source in dirs is newer than file
    local out="$1"; shift
    [ -e "$out" ] || return 0
    [ -n "$(find "$@" \( -name '*.cs' -o -name '*.csproj' -o -name '*.resx' -o -name '*.png' -o -name '*.wav' -o -name '*.c' \) -newer "$out" -not -path '*/obj/*' -not -path '*/bin/*' -print -quit 2>/dev/null)" ]
}

# the stand-in project references src, so its build builds the program too
if [ "$REBUILD" = 1 ] || newer_than "$APP_OUT/LDS3000RC.exe" src stubs/*.cs \
        || newer_than "$STANDIN_OUT/DeviceStandIn.exe" src stubs/*.cs stubs/DeviceStandIn; then
    echo "start.sh: building the program and the detector stand-in"
    dotnet build stubs/DeviceStandIn/DeviceStandIn.csproj -c Debug -nologo -v q ${BUILD_ARGS[@]+"${BUILD_ARGS[@]}"}
fi
if [ "$REBUILD" = 1 ] || newer_than "$PRELOAD" stubs/ptyioctl; then
    echo "start.sh: building the preload library"
    mkdir -p "$(dirname "$PRELOAD")"
    gcc -shared -fPIC -o "$PRELOAD" stubs/ptyioctl/ptyioctl.c -ldl
fi

# ---- run folder: the exe and its files, where newer than the run folder's (an update the
# program made there stays); no trigger files of an earlier run ----
mkdir -p "$RUN"
cp -a -u "$APP_OUT"/. "$RUN"/
rm -f "$RUN/COM1" "$RUN/device-tty" "$RUN/device-state" "$RUN"/device-{error,warning,leakrate,popup}

PIDS=()
cleanup() {
    local pid
    for pid in "${PIDS[@]}"; do
        kill "$pid" 2>/dev/null || true
    done
    for pid in "${PIDS[@]}"; do
        wait "$pid" 2>/dev/null || true
    done
    rm -f "$RUN/COM1" "$RUN/device-tty"
}
trap cleanup EXIT
trap 'exit 130' INT TERM

# ---- the serial line: a pty pair; the program end is run/COM1 ----
socat pty,raw,echo=0,link="$RUN/COM1" pty,raw,echo=0,link="$RUN/device-tty" 2>"$RUN/socat.log" &
PIDS+=($!)
for _ in $(seq 50); do
    [ -e "$RUN/COM1" ] && [ -e "$RUN/device-tty" ] && break
    sleep 0.1
done
[ -e "$RUN/COM1" ] || { echo "start.sh: socat did not make the serial pair (see run/socat.log)" >&2; exit 1; }

# ---- the detector stand-in on the other end ----
mono "$STANDIN_OUT/DeviceStandIn.exe" "$RUN/device-tty" --dir "$RUN" ${STANDIN_ARGS[@]+"${STANDIN_ARGS[@]}"} >"$RUN/device.log" 2>&1 &
PIDS+=($!)
echo "start.sh: detector stand-in running (log run/device.log; raise an error: echo 42 > run/device-error)"

# ---- the program, from the run folder ----
# Program.RestartApplication starts "mono <run folder>/LDS3000RC.exe" and ends the first process:
# run_program waits for that one too.
cd "$RUN"
export MONO_IOMAP=all PRELOAD
run_program() {
    local status=0
    LD_PRELOAD="$PRELOAD" mono "$PWD/LDS3000RC.exe" || status=$?
    while pgrep -f "mono $PWD/LDS3000RC.exe" >/dev/null; do sleep 1; done
    return "$status"
}
status=0
if [ "$XVFB" = 1 ]; then
    xvfb-run -a -s "-screen 0 800x600x24" bash -c "$(declare -f run_program); run_program" || status=$?
else
    run_program || status=$?
fi
echo "start.sh: program ended ($status)"
exit "$status"
