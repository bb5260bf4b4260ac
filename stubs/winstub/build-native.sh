#!/bin/bash
# Builds the device stand-in (libwinstub.so) that the projects copy beside their assemblies.
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libwinstub.so winstub.c -lpthread
