#!/bin/sh
# Starts the stand-in for the mPower strip: Debian's sshd on 127.0.0.1 port 22 (the port that
# Class_PowerControl uses), accepting only the power user with the password that
# Class_PowerControl holds, and running mpower_relay.sh for every command. Run as root; point the
# mPower address of the configuration at 127.0.0.1.
set -e
here=$(cd "$(dirname "$0")" && pwd)
user=poweruser
password='<PASSWORD>'
id "$user" >/dev/null 2>&1 || useradd -m -s /bin/sh "$user"
echo "$user:$password" | chpasswd
install -m 755 "$here/mpower_relay.sh" /usr/local/bin/mpower_relay.sh
mkdir -p /tmp/mpower /run/sshd
chown "$user" /tmp/mpower
ssh-keygen -A >/dev/null
if [ -f /run/mpower_sshd.pid ] && kill -0 "$(cat /run/mpower_sshd.pid)" 2>/dev/null; then
    exit 0
fi
/usr/sbin/sshd -f /dev/null -o ListenAddress=127.0.0.1 -o Port=22 -o PidFile=/run/mpower_sshd.pid \
    -o HostKey=/etc/ssh/ssh_host_ed25519_key -o HostKey=/etc/ssh/ssh_host_rsa_key \
    -o PasswordAuthentication=yes -o KbdInteractiveAuthentication=no -o UsePAM=yes \
    -o AllowUsers=$user -o ForceCommand=/usr/local/bin/mpower_relay.sh
