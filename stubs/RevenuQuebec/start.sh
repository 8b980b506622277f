#!/usr/bin/env bash
# Starts the stand-in for Revenu Québec's TransmissionRelevesCL service on https://localhost:PORT/.
# Usage: bash stubs/RevenuQuebec/start.sh PORT KEY FOLDER USER PASSWORD
# Makes a self-signed certificate for localhost when it is missing, has Mono's client trust it and
# binds it to the port for Mono's HttpListener.
set -euo pipefail
port=$1 cle=$2 folder=$3 user=$4 password=$5
dir=$(cd "$(dirname "$0")" && pwd)
cert=$dir/cert
if [ ! -f "$cert/cert.pem" ]; then
  mkdir -p "$cert"
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$cert/key.pem" -out "$cert/cert.pem" -days 365 \
    -subj /CN=localhost -addext subjectAltName=DNS:localhost 2>/dev/null
  openssl x509 -in "$cert/cert.pem" -outform der -out "$cert/cert.cer"
  openssl rsa -in "$cert/key.pem" -outform PVK -pvk-none -out "$cert/key.pvk" 2>/dev/null
fi
# cert-sync drops from Mono's BTLS store an older localhost certificate after writing the new one under the
# same subject hash, so that file goes first.
rm -f "$HOME/.config/.mono/new-certs/Trust/$(openssl x509 -in "$cert/cert.pem" -noout -subject_hash).0"
cert-sync --user "$cert/cert.pem" >/dev/null
httpcfg -del -port "$port" >/dev/null 2>&1 || true
httpcfg -add -port "$port" -cert "$cert/cert.cer" -pvk "$cert/key.pvk" >/dev/null
[ -f "$dir/bin/Release/net48/RevenuQuebec.exe" ] || dotnet build "$dir" -c Release >/dev/null
exec mono "$dir/bin/Release/net48/RevenuQuebec.exe" "https://localhost:$port/" "$cle" "$folder" "$user" "$password"
