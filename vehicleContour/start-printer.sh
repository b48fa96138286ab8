#!/usr/bin/env bash
# The report printer's stand-in and the screens' Chinese font: installs where missing Debian's CUPS
# with its PDF printer and a CJK font, starts cupsd (no systemd here) and adds the queue PDF that
# appConfig.ini [打印设备] printerName names. Printed pages land as PDF files in ~/PDF/ of the user
# running the program. Safe to run again.
set -euo pipefail
sudo=(); [ "$(id -u)" = 0 ] || sudo=(sudo)
need=()
for p in fonts-wqy-zenhei cups printer-driver-cups-pdf; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  "${sudo[@]}" apt-get update -q </dev/null
  "${sudo[@]}" env DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}" </dev/null
fi
pgrep -x cupsd >/dev/null || "${sudo[@]}" cupsd
for i in $(seq 50); do lpstat -r | grep -q "scheduler is running" && break; sleep 0.2; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  "${sudo[@]}" lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
  "${sudo[@]}" lpadmin -d PDF
fi
