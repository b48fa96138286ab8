#!/usr/bin/env bash
# Starts one of the programs from bin/ (built by ./test.sh or `dotnet build Program.sln`) with what
# it needs started first, under Xvfb where no display is set:
#   ./start.sh vehicleContour [length width height speed]  database, printer, laser stand-in, main program
#   ./start.sh link                                        settings program (bin/appConfig.ini)
#   ./start.sh contour3D LOG                               3D viewer of a scan log
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1600x1000x24")
program=${1:-vehicleContour}; shift || true
case "$program" in
  vehicleContour)
    bash vehicleContour/sql/start-db.sh
    bash vehicleContour/start-printer.sh
    (cd bin && exec mono LaserScanner.exe "${1:-6000}" "${2:-2500}" "${3:-3000}" "${4:-5}") &
    laser=$!
    trap 'kill $laser 2>/dev/null' EXIT
    cd bin && "${x[@]}" mono vehicleContour.exe ;;
  link)
    cd bin && "${x[@]}" mono link.exe ;;
  contour3D)
    log=$(realpath "$1")
    cd bin && "${x[@]}" mono contour3D.exe "$log" ;;
  *) echo "usage: $0 vehicleContour [length width height speed] | link | contour3D LOG" >&2; exit 2 ;;
esac
