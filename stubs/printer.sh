#!/bin/sh
# The printer's stand-in: a CUPS-PDF queue named PDF, made the default, that turns each print job
# into a PDF file under the printing user's ~/PDF. Running it again does no harm.
set -e
running() { lpstat -r 2>/dev/null | grep -q 'scheduler is running'; }
running || cupsd
until running; do
    sleep 1
done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
