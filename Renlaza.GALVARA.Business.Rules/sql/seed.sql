-- What a first start needs, loaded by scripts/start.sh after schema.sql, with the psql variables
-- afs_url (URL of the file store), afs_dir (its folder) and smtp_port (the mail server on 127.0.0.1).
\ir seed/security.sql
\ir seed/inventory.sql
\ir seed/profiles.sql
