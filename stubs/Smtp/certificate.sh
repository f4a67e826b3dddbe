#!/usr/bin/env bash
# Stand-in setup for the SMTP stand-in: makes its certificate (127.0.0.1) once, as the PKCS#12 file $1, and adds it to
# the trusted roots of this user in the store Mono's TLS checks (new-certs), so SmtpClient with EnableSsl accepts it.
set -e
pfx=${1:?usage: certificate.sh <pfx file>}
trust=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust
[ -s "$pfx" ] && exit 0
mkdir -p "$(dirname "$pfx")" "$trust"
dir=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -subj "/O=elmeVio SMTP stand-in/CN=127.0.0.1" -days 3650 \
  -addext "subjectAltName=DNS:127.0.0.1,IP:127.0.0.1,DNS:localhost" -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
# Mono's TLS reads PKCS#12 only with the older algorithms
openssl pkcs12 -export -inkey "$dir/key.pem" -in "$dir/cert.pem" -out "$pfx" -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
cp "$dir/cert.pem" "$trust/$(openssl x509 -in "$dir/cert.pem" -noout -subject_hash).0"
rm -rf "$dir"
