#!/bin/bash
# A stand-in for the SQL Server client that hands the program's T-SQL on to MariaDB: this script
# makes the database it talks to. Run as root; safe to run again. It installs mariadb-server if
# it is missing, starts MariaDB if it is not running, creates database and user pelmeto (password
# pelmeto) and loads host.sql beside it, then every Pelmeto/sql/*.sql in name order.
set -euo pipefail
export LC_ALL=C

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
top="$(cd "$here/../.." && pwd)"

if ! dpkg -s mariadb-server >/dev/null 2>&1 || [ ! -x /usr/sbin/mariadbd ]; then
    echo "setup.sh: installing mariadb-server"
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq >/dev/null
    apt-get install -y -qq mariadb-server >/dev/null
fi

alive() {
    mariadb-admin --protocol=socket -u root ping >/dev/null 2>&1
}

if ! alive; then
    if [ ! -d /var/lib/mysql/mysql ]; then
        mariadb-install-db --user=mysql >/dev/null 2>&1
    fi
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    # No systemd here: the SysV script works; mysqld_safe in the background if it does not.
    service mariadb start >/dev/null 2>&1 || true
    if ! alive; then
        setsid mysqld_safe </dev/null >/dev/null 2>&1 &
    fi
    for i in $(seq 1 60); do
        if alive; then
            break
        fi
        sleep 1
    done
    if ! alive; then
        echo "setup.sh: MariaDB does not answer" >&2
        exit 1
    fi
fi

sql() {
    mariadb --protocol=socket -u root --default-character-set=utf8mb4 "$@"
}

sql <<'SQL'
CREATE DATABASE IF NOT EXISTS pelmeto CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;
CREATE USER IF NOT EXISTS 'pelmeto'@'localhost' IDENTIFIED BY 'pelmeto';
CREATE USER IF NOT EXISTS 'pelmeto'@'127.0.0.1' IDENTIFIED BY 'pelmeto';
ALTER USER 'pelmeto'@'localhost' IDENTIFIED BY 'pelmeto';
ALTER USER 'pelmeto'@'127.0.0.1' IDENTIFIED BY 'pelmeto';
GRANT ALL PRIVILEGES ON pelmeto.* TO 'pelmeto'@'localhost';
GRANT ALL PRIVILEGES ON pelmeto.* TO 'pelmeto'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

sql pelmeto < "$here/host.sql"
for f in "$top"/Pelmeto/sql/*.sql; do
    sql pelmeto < "$f"
done

echo "setup.sh: MariaDB is running; database pelmeto is loaded"
