-- Schema of the GALVARA database (PostgreSQL 15), loaded by scripts/start.sh.
\ir schema/security.sql
\ir schema/inventory.sql
\ir schema/profiles.sql
