#!/usr/bin/env bash
# Puts a self-signed certificate for the host's service credentials (subject elmeVioServicesServer, looked up by
# the host in the machine's "My" store) into Mono's machine store, once.
set -e
certmgr -list -c -m My 2>/dev/null | grep -q elmeVioServicesServer && exit 0
dir=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -subj "/CN=elmeVioServicesServer" -days 3650 -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
openssl x509 -in "$dir/cert.pem" -outform der -out "$dir/cert.cer"
certmgr -add -c -m My "$dir/cert.cer" >/dev/null
rm -rf "$dir"
