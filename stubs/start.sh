#!/usr/bin/env bash
# Starts the stand-ins for the two servers the online parts talk to, both on this machine, as
# App.config names them: the banner host (a plain static HTTP server on 127.0.0.1:8765 serving
# banner-host/) and the FTP server (ftp-server.py, Debian's python3-pyftpdlib with TLS required,
# on 127.0.0.1:2121, taking the user and password that companyInfo.ftpUploadFile sends). Uploads
# land in $NORDERIX_FTP_ROOT/norderix. The FTP server's certificate, for localhost and made here
# once in $NORDERIX_FTP_CERT, is added to this user's Mono trust store, so the upload's
# certificate check accepts it. A stand-in whose port already answers is left running.
here=$(cd "$(dirname "$0")" && pwd)
root=${NORDERIX_FTP_ROOT:-/tmp/norderix-ftp}
mkdir -p "$root/norderix"
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
answers 8765 || { nohup python3 -m http.server 8765 --bind 127.0.0.1 --directory "$here/banner-host" >/tmp/norderix-banner.log 2>&1 & }
cert=${NORDERIX_FTP_CERT:-/tmp/norderix-ftps}
if [ ! -f "$cert/server.pem" ]; then
    umask 077
    mkdir -p "$cert"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
        -addext "subjectAltName=DNS:localhost" -addext "basicConstraints=critical,CA:FALSE" \
        -addext "extendedKeyUsage=serverAuth" -keyout "$cert/key.pem" -out "$cert/cert.pem" 2>/dev/null
    cat "$cert/cert.pem" "$cert/key.pem" > "$cert/server.pem"
    cert-sync --user "$cert/cert.pem" >/dev/null
fi
answers 2121 || { nohup /usr/bin/python3 "$here/ftp-server.py" "$cert/server.pem" "$root" 2121 >/tmp/norderix-ftp.log 2>&1 & }
for i in $(seq 50); do
    answers 8765 && answers 2121 && exit 0
    sleep 0.2
done
echo "stubs/start.sh: a stand-in did not start (see /tmp/norderix-banner.log, /tmp/norderix-ftp.log)" >&2
exit 1
