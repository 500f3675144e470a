#!/bin/sh
set -e
dotnet build src
cd src/bin/Debug/net48
rm -f RTLogger.log
f='mono Fiddler.exe RTLogger.RTLogger,RTLogger'
printf 'http://a/ 200\nhttp://b/\n' | $f | grep -x 'RTLogger: Logging is enabled'
for l in 'RTLogger Loading' '#1\thttp://a/\t200' '\*2\thttp://b/\t502' 'RTLogger Unloading'
do grep -P "$l" RTLogger.log; done
sed -i s/INFO/WARN/ RTLogger.config
$f </dev/null | grep -c Logging | grep -x 0
