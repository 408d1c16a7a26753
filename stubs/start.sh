#!/usr/bin/env bash
# Starts bravaTix against the gateway stand-in (stubs/GatewayStub): builds both into out/, points
# the search at the stand-in's loopback address 127.0.0.1, starts the stand-in, then the program.
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/GatewayStub -c Release -o out -v q -nologo
sed -i 's#<value>255.255.255.255</value>#<value>127.0.0.1</value>#' out/bravaTix.exe.config
mono out/GatewayStub.exe &
trap 'kill $!' EXIT
mono out/bravaTix.exe
