#!/bin/sh
# Builds the TPS converter stand-in into bin/tps-to-csv.jar (needs a JDK: Debian's default-jdk-headless).
set -e
cd "$(dirname "$0")"
rm -rf obj && mkdir -p obj bin
javac -d obj src/TpsConverter.java
jar cfe bin/tps-to-csv.jar TpsConverter -C obj .
