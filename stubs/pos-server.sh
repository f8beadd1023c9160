# Stand-in for the POS server's MySQL database (ODBC DSN agile_pos), read by SytaTor's DbHelper.Synchronise and
# DbHelper.GetUser/SetUser: a private MariaDB in a throwaway folder, reached only through its own unix socket,
# loaded with stubs/pos-server.sql, with the DSN (stubs/odbc.ini) in a file that ODBCINI points at.
# Source it:  . stubs/pos-server.sh start   ...   pos_server_stop
POS_SERVER_STUBS=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)

pos_server_start() {
  POS_SERVER_DIR=$(mktemp -d /tmp/pos-server.XXXXXX)
  local d="$POS_SERVER_DIR" i
  mariadb-install-db --no-defaults --datadir="$d/data" --user="$(id -un)" --auth-root-authentication-method=normal \
    --skip-test-db >"$d/install.log" 2>&1 || { echo "pos-server: install failed, see $d/install.log" >&2; return 1; }
  (mariadbd --no-defaults --datadir="$d/data" --socket="$d/mysqld.sock" --skip-networking --user="$(id -un)" \
    --pid-file="$d/mysqld.pid" --log-error="$d/error.log" >/dev/null 2>&1 &)
  for i in $(seq 150); do
    mariadb-admin --no-defaults --socket="$d/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
    sleep 0.2
  done
  mariadb --no-defaults --socket="$d/mysqld.sock" -uroot <"$POS_SERVER_STUBS/pos-server.sql" ||
    { echo "pos-server: not started, see $d/error.log" >&2; return 1; }
  sed "s|@SOCKET@|$d/mysqld.sock|" "$POS_SERVER_STUBS/odbc.ini" >"$d/odbc.ini"
  export ODBCINI="$d/odbc.ini"
  echo "pos-server: agile_pos on $d/mysqld.sock, ODBCINI=$ODBCINI"
}

pos_server_stop() {
  local pid i
  [ -n "${POS_SERVER_DIR:-}" ] || return 0
  pid=$(cat "$POS_SERVER_DIR/mysqld.pid" 2>/dev/null)
  if [ -n "$pid" ]; then
    kill "$pid"
    for i in $(seq 150); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
  fi
  rm -rf "$POS_SERVER_DIR"
  unset POS_SERVER_DIR
}

if [ "${1:-}" = start ]; then pos_server_start; fi
