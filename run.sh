#!/usr/bin/env bash
# Builds the project and runs it on a 32-bit Mono, whose 4-byte pointers the code's layouts need.
#   ./run.sh test                       builds and runs the tests; ends with "N passed, N failed"
#   ./run.sh example C '\data' 'data'   completes each path with drive C
# Installs what is missing (as root): Mono, and the 32-bit Mono runtime into .mono32/. Where no
# 32-bit runtime starts, the 64-bit mono runs instead, without the tests that need 32-bit layouts.
set -euo pipefail
cd "$(dirname "$0")"

case "$(uname -m)" in
    aarch64|arm64) arch=armhf ;;
    *) arch=i386 ;;
esac

if ! command -v mono >/dev/null || ! dpkg -s "libc6:$arch" >/dev/null 2>&1; then
    dpkg --add-architecture "$arch"
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel "libc6:$arch" "zlib1g:$arch" "libgssapi-krb5-2:$arch" >/dev/null
fi
if [ ! -x .mono32/usr/bin/mono-sgen ]; then
    mkdir -p .mono32/debs
    (cd .mono32/debs && apt-get download "mono-runtime-sgen:$arch" "mono-runtime-common:$arch" >/dev/null 2>&1) || true
    for deb in .mono32/debs/*.deb; do [ -e "$deb" ] && dpkg -x "$deb" .mono32; done
    sed "s#\$mono_libdir#$PWD/.mono32/usr/lib#g" /etc/mono/config > .mono32/config
fi

mono=(.mono32/usr/bin/mono-sgen --config .mono32/config)
notrait=()
cat > .mono32/size.cs <<'CS'
class Size { static void Main() { System.Console.Write(System.IntPtr.Size); } }
CS
if [ "$(mcs -out:.mono32/size.exe .mono32/size.cs >/dev/null && "${mono[@]}" .mono32/size.exe 2>/dev/null)" != 4 ]; then
    echo "No 32-bit Mono starts here: running on the 64-bit mono, without the tests marked Needs=32-bit."
    mono=(mono)
    notrait=(-notrait "Needs=32-bit")
fi

case "${1:-test}" in
    test)
        dotnet build tests/Tests.csproj -c Release -v q -nologo >/dev/null || dotnet build tests/Tests.csproj -c Release -v q -nologo
        packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
        status=0
        "${mono[@]}" "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            tests/bin/Release/net48/Tests.dll -noappdomain "${notrait[@]}" | tee .mono32/tests.log || status=$?
        summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' .mono32/tests.log | tail -1)
        read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
        echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
        exit "$status"
        ;;
    example)
        shift
        dotnet build example/Example.csproj -c Release -v q -nologo >/dev/null || dotnet build example/Example.csproj -c Release -v q -nologo
        "${mono[@]}" example/bin/Release/net48/Example.exe "$@"
        ;;
esac
