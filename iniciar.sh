#!/usr/bin/env bash
# Starts the program as its users do: the Informix stand-in database (created on first use), the
# plug-in and MDF-e.ini in the install folder ($HOME/Beltaro Sistemas/MDFe), then MDFe.exe under
# Mono. Run as root (the stand-in database is set up with runuser/psql); needs an X display.
set -euo pipefail
cd "$(dirname "$0")"
export LANG=pt_BR.UTF-8 LC_CTYPE=C.UTF-8 LC_NUMERIC=C
BANCO=${BANCO:-mdfe}
PASTA="$HOME/Beltaro Sistemas/MDFe"
dotnet build MDFe.sln -nologo -v q
pg_ctlcluster 15 main start 2>/dev/null || true
if ! runuser -u postgres -- psql -Atqc "select 1 from pg_database where datname = '$BANCO'" | grep -q 1; then
    sh stubs/erp/cria_banco.sh "$BANCO"
fi
mkdir -p "$PASTA"
cp 002_MDFeCyrinia/bin/Debug/net48/MDFe.Cyrinia.dll "$PASTA/"
if [ ! -f "$PASTA/MDF-e.ini" ]; then
    printf '[CONFIGURACAO]\nTipoBD=2\nDLL=MDFe.Cyrinia.dll\nHost=mdfe\nDatabase=%s\nUsuario=mdfe\nSenha=mdfe\n' "$BANCO" > "$PASTA/MDF-e.ini"
fi
exec mono 001_EmissorMDFe/bin/Debug/net48/MDFe.exe
