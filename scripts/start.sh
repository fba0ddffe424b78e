#!/usr/bin/env bash
# Starts one screen: start.sh <screen> [Name=Value ...], for example
#   bash scripts/start.sh CostM.CB_ItemMoneyBillList
#   bash scripts/start.sh CostM.CB_BOMCostEntry HMaterID=1 HYear=2026 HPeriod=11
# Prepares the database hx (schema, and db/demo.sql when empty), builds and runs the program on
# the current display.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh hx demo
dotnet build src/CostM.csproj -c Release -o out/app -nologo -v q
export MONO_IOMAP=all
cd out/app
exec mono CostM.exe "$@"
