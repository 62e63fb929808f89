#!/bin/bash -ex
coproc dotnet run --project src/BinaryDataDecoders.Net.ServiceHost.Cli
grep -m1 Running! <&${COPROC[0]}
exec 3<>/dev/tcp/127.0.0.1/7 4<>/dev/tcp/127.0.0.1/9
echo hello >&3
echo hello >&4
test "$(timeout 9 head -1 <&3)" = hello
test "$(timeout 1 cat <&4; echo $?)" = 124
test "$(head -c16 </dev/tcp/127.0.0.1/13)" = "$(date -uR | head -c16)"
echo >&${COPROC[1]}
wait $COPROC_PID
