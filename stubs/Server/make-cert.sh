#!/usr/bin/env bash
# Stand-in for the system's API server: makes its HTTPS certificate for 127.0.0.1 and localhost (self-signed, kept
# out of the repo in ${1:-~/.zenlarix-server}) and adds it to this machine's trusted certificates (needs root), so
# the app's ApiProvider accepts it with no policy errors. Does nothing if the certificate is already there.
set -euo pipefail
dir="${1:-$HOME/.zenlarix-server}"
mkdir -p "$dir"
if [ ! -f "$dir/server.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 825 -subj "/CN=ZENLARIX stand-in server" \
    -addext "subjectAltName=IP:127.0.0.1,DNS:localhost" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$dir/server.key" -out "$dir/server.crt" 2>/dev/null
fi
if ! cmp -s "$dir/server.crt" /usr/local/share/ca-certificates/zenlarix-stand-in-server.crt; then
  cp "$dir/server.crt" /usr/local/share/ca-certificates/zenlarix-stand-in-server.crt
  update-ca-certificates >/dev/null
fi
echo "$dir/server.crt"
