# Set-up shared by scripts/test.sh and scripts/start.sh: installs what is missing,
# starts PostgreSQL (which stands in for the program's database server) and gives
# the program its role. Source it from the repository's root.
set -e
faltan=""
for paquete in mono-complete libgdiplus xvfb xauth postgresql; do
    dpkg -s "$paquete" >/dev/null 2>&1 || faltan="$faltan $paquete"
done
if [ -n "$faltan" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $faltan >/dev/null
fi

if [ -z "$(pg_lsclusters -h)" ]; then
    pg_createcluster "$(ls /usr/lib/postgresql | sort -V | tail -1)" main
fi
read -r version cluster _ status _ < <(pg_lsclusters -h | head -1)
[ "$status" = online ] || pg_ctlcluster "$version" "$cluster" start

como_postgres() { su postgres -c "$1"; }
como_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'sifca'\"" | grep -q 1 \
    || como_postgres "psql -qc \"CREATE ROLE sifca LOGIN CREATEDB PASSWORD 'sifca'\""

# crear_base NAME FILE...: creates the database NAME owned by sifca and runs the files in it.
crear_base() {
    local base=$1; shift
    como_postgres "createdb -O sifca $base"
    for archivo in "$@"; do
        PGPASSWORD=sifca psql -q -v ON_ERROR_STOP=1 -h localhost -U sifca -d "$base" -f "$archivo"
    done
}
