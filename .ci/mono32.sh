#!/bin/bash
# Installs what is missing for a 32-bit Mono runtime and prints the command
# prefix that runs an .exe with 4-byte pointers. Usage: eval "$(bash .ci/mono32.sh)"
set -e
dir=/opt/mono32
case "$(uname -m)" in
  x86_64) arch=i386 ;;
  aarch64) arch=armhf ;;
  i?86|armv7l) arch= ;;
  *) arch=unsupported ;;
esac
need=
command -v mono >/dev/null || need=1
[ -n "$arch" ] && [ "$arch" != unsupported ] && [ ! -x $dir/usr/bin/mono-sgen ] && need=1
if [ -n "$need" ]; then
  [ -n "$arch" ] && [ "$arch" != unsupported ] && dpkg --add-architecture $arch >&2
  apt-get update -qq >&2
  pkgs="mono-devel"
  [ -n "$arch" ] && [ "$arch" != unsupported ] && pkgs="$pkgs libc6:$arch libgcc-s1:$arch libgssapi-krb5-2:$arch zlib1g:$arch"
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends $pkgs >&2
  if [ -n "$arch" ] && [ "$arch" != unsupported ]; then
    tmp=$(mktemp -d)
    (cd $tmp && apt-get download mono-runtime-sgen:$arch mono-runtime-common:$arch >&2)
    mkdir -p $dir
    for d in $tmp/*.deb; do dpkg -x $d $dir; done
    rm -rf $tmp
  fi
fi
if [ -z "$arch" ]; then echo 'MONO32="mono"'; exit 0; fi
if [ "$arch" = unsupported ]; then echo 'MONO32='; exit 0; fi
sed "s|\$mono_libdir|$dir/usr/lib|g" $dir/etc/mono/config > $dir/config
# The CPU may not run the 32-bit binary: then there is no 32-bit runtime here.
if MONO_CONFIG=$dir/config $dir/usr/bin/mono-sgen --version >/dev/null 2>&1; then
  echo "MONO32=\"env MONO_CONFIG=$dir/config $dir/usr/bin/mono-sgen\""
else
  echo 'MONO32='
fi
