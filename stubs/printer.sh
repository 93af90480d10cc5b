#!/usr/bin/env bash
# Stands in for a printer on this machine (a device): when `lpstat -d` names no default printer, it
# installs CUPS and its PDF printer from Debian's packages (as root), starts cupsd and adds the default
# queue "PDF", whose pages land as PDF files in ~/PDF of the user who prints.
set -euo pipefail
if lpstat -d 2>/dev/null | grep -q "system default destination:"; then
    exit 0
fi
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    until lpstat -r 2>/dev/null | grep -q "is running"; do sleep 0.2; done
fi
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
