#!/bin/sh
# Stand-in printer: starts CUPS and makes a cups-pdf queue, PDF, the default printer.
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF >/dev/null
echo "Printer PDF writes to: $(sed -n 's/^Out[[:space:]]\+//p' /etc/cups/cups-pdf.conf | sed "s|\${HOME}|$(getent passwd "$(id -un)" | cut -d: -f6)|")"
