#!/bin/bash
# Test certificates (stand-in for the real PKI), made once per machine in /etc/hie-test/ (run as root):
# - ca.crt/ca.key: a local test CA, trusted by the system (update-ca-certificates) and by Mono (cert-sync);
# - localhost.crt/.key/.pfx: the server certificate for localhost and 127.0.0.1, signed by the CA, installed for
#   Mono's HttpListener on the site's port (44300) and the stubs' ports (44310-44319); the .pfx is for TLS listeners;
# - client.pfx: the client certificate that SenderCertPath and Certificate in 013's Web.config name.
# The .pfx files use the old PBE algorithms: OpenSSL 3's default .pfx does not load in Mono.
set -e
D=/etc/hie-test
PASS=hie-test
PFX="-certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass:$PASS"
mkdir -p $D && cd $D
if [ ! -f client.pfx ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=HIE Test CA" -keyout ca.key -out ca.crt \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
  for name in localhost client; do
    openssl req -new -newkey rsa:2048 -nodes -subj "/CN=$name" -keyout $name.key -out $name.csr 2>/dev/null
  done
  printf "subjectAltName=DNS:localhost,IP:127.0.0.1\nextendedKeyUsage=serverAuth,clientAuth\n" > localhost.ext
  printf "extendedKeyUsage=clientAuth\n" > client.ext
  for name in localhost client; do
    openssl x509 -req -in $name.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -extfile $name.ext -out $name.crt 2>/dev/null
    openssl pkcs12 -export -inkey $name.key -in $name.crt -certfile ca.crt $PFX -out $name.pfx
  done
fi
if ! cmp -s ca.crt /usr/local/share/ca-certificates/hie-test-ca.crt; then
  cp ca.crt /usr/local/share/ca-certificates/hie-test-ca.crt
  update-ca-certificates >/dev/null 2>&1
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
L=~/.config/.mono/httplistener
mkdir -p $L
for port in 44300 $(seq 44310 44319); do
  [ -f $L/$port.pvk ] && cmp -s $L/$port.cer <(openssl x509 -in localhost.crt -outform DER) && continue
  openssl x509 -in localhost.crt -outform DER -out $L/$port.cer
  openssl rsa -in localhost.key -outform PVK -pvk-none -out $L/$port.pvk 2>/dev/null
done
