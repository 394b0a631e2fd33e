#!/bin/sh
# Stand-in for a printer: Debian's cups-pdf virtual printer "PDF", which writes each print job as a
# PDF into ~/PDF (as root: /root/PDF). Run as root after installing cups and printer-driver-cups-pdf.
pgrep -x cupsd >/dev/null || cupsd
sleep 1
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
