#!/usr/bin/env bash
# Starts the stand-ins for the two servers the online parts talk to, both on this machine, as
# App.config names them: the banner host (a plain static HTTP server on 127.0.0.1:8765 serving
# banner-host/) and the FTP server (Debian's python3-pyftpdlib on 127.0.0.1:2121, taking the user
# and password that companyInfo.ftpUploadFile sends). Uploads land in $NORDERIX_FTP_ROOT/norderix.
# A stand-in whose port already answers is left running.
here=$(cd "$(dirname "$0")" && pwd)
root=${NORDERIX_FTP_ROOT:-/tmp/norderix-ftp}
mkdir -p "$root/norderix"
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
answers 8765 || nohup python3 -m http.server 8765 --bind 127.0.0.1 --directory "$here/banner-host" >/tmp/norderix-banner.log 2>&1 &
answers 2121 || nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u '<ftp-user>' -P '<ftp-password>' -d "$root" -w >/tmp/norderix-ftp.log 2>&1 &
for i in $(seq 50); do
    answers 8765 && answers 2121 && exit 0
    sleep 0.2
done
echo "stubs/start.sh: a stand-in did not start (see /tmp/norderix-banner.log, /tmp/norderix-ftp.log)" >&2
exit 1
