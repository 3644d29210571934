#!/bin/bash
# Stand-in of the integrator's service: makes its self-signed certificate for localhost (once) and
# trusts it in the system store and in Mono's. Run as root; running it again changes nothing.
set -e
cd "$(dirname "$0")"
mkdir -p cert
if [ ! -f cert/localhost.pfx ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 -subj /CN=localhost \
        -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -addext "extendedKeyUsage=serverAuth" \
        -keyout cert/localhost.key -out cert/localhost.crt
    openssl pkcs12 -export -in cert/localhost.crt -inkey cert/localhost.key -out cert/localhost.pfx -passout pass:
fi
if ! cmp -s cert/localhost.crt /usr/local/share/ca-certificates/zalmezo-localhost.crt; then
    cp cert/localhost.crt /usr/local/share/ca-certificates/zalmezo-localhost.crt
    update-ca-certificates
    cert-sync /etc/ssl/certs/ca-certificates.crt
fi
