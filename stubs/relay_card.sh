#!/bin/sh
# Stand-in for the serial relay card: a pty whose name contains COM, so that Class_PowerControl
# takes the relay card's path for a port such as /tmp/COM30-2, and whose other end prints every
# command the program sends ("s<relay>01011" on, "s<relay>11111" off). Start the program with
# LD_PRELOAD=stubs/libpty_modem_lines.so so that Mono's SerialPort opens the pty.
exec socat pty,raw,echo=0,link="${1:-/tmp/COM30}" STDOUT
