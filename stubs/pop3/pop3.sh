#!/usr/bin/env bash
# Runs Debian's dovecot (package dovecot-pop3d) as the POP3 server the app retrieves from, on
# 127.0.0.1, with a config of its own in DIR. Run as root.
#   pop3.sh start DIR PORT USER PASSWORD   serve USER's mail, a Maildir at DIR/mail/USER
#   pop3.sh stop DIR
# A mail is delivered by writing it as a file into DIR/mail/USER/new/.
set -euo pipefail
command=$1
dir=$(realpath -m "$2")
case "$command" in
start)
  port=$3 user=$4 password=$5
  mkdir -p "$dir/run" "$dir/mail/$user/new" "$dir/mail/$user/cur" "$dir/mail/$user/tmp"
  chmod 755 "$dir" "$dir/run"
  echo "$user:{PLAIN}$password" > "$dir/passwd"
  chmod 644 "$dir/passwd"
  cat > "$dir/dovecot.conf" <<EOF
protocols = pop3
listen = 127.0.0.1
base_dir = $dir/run
state_dir = $dir/run
log_path = $dir/dovecot.log
ssl = no
disable_plaintext_auth = no
first_valid_uid = 1
mail_location = maildir:$dir/mail/%u
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $dir/passwd
}
userdb {
  driver = static
  args = uid=dovecot gid=dovecot home=$dir/mail/%u
}
service pop3-login {
  inet_listener pop3 {
    port = $port
  }
  inet_listener pop3s {
    port = 0
  }
  chroot =
}
service anvil {
  chroot =
}
EOF
  chown -R dovecot:dovecot "$dir/mail"
  # The daemon must not hold the caller's output open.
  dovecot -c "$dir/dovecot.conf" </dev/null >"$dir/start.log" 2>&1 || { cat "$dir/start.log" >&2; exit 1; }
  for _ in $(seq 100); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then exit 0; fi
    sleep 0.1
  done
  echo "dovecot did not start; see $dir/dovecot.log" >&2
  exit 1
  ;;
stop)
  kill "$(cat "$dir/run/master.pid")"
  ;;
*)
  echo "usage: pop3.sh start DIR PORT USER PASSWORD | pop3.sh stop DIR" >&2
  exit 2
  ;;
esac
