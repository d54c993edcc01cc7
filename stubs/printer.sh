#!/bin/bash
# Stand-in for a printer: starts cupsd and makes a cups-pdf queue named PDF the default printer,
# so that print previews have an installed printer (prints land as PDF files).
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
