#!/bin/sh
# Stand-in for the mPower power strip's relays. sshd runs this as the forced command of the power
# user (see mpower_sshd.sh): instead of writing the strip's /proc/power/relayK, the command that
# Class_PowerControl sends, "echo N > /proc/power/relayK", sets the state file relayK in
# $MPOWER_STATE (default /tmp/mpower) to N. Anything else is refused.
state=${MPOWER_STATE:-/tmp/mpower}
set -f
set -- $SSH_ORIGINAL_COMMAND
case "$#|$1|$3|$4" in
    "4|echo|>|/proc/power/relay"?*) ;;
    *) echo "refused: $SSH_ORIGINAL_COMMAND" >&2; exit 1 ;;
esac
relay=${4#/proc/power/relay}
case "$relay" in
    */*) echo "refused: $SSH_ORIGINAL_COMMAND" >&2; exit 1 ;;
esac
mkdir -p "$state"
echo "$2" > "$state/relay$relay"
