#!/bin/sh
# Help viewer stand-in, not part of the program. Help > Help hands the help file's path to the
# program that MONO_HELP_VIEWER names; this one only reports the file it was asked to open, on its
# standard error and in $TMPDIR/rs11_help_viewer.log.
echo "help viewer stand-in: asked to open $*" | tee -a "${TMPDIR:-/tmp}/rs11_help_viewer.log" >&2
