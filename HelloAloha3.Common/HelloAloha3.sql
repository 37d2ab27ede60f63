-- HelloAloha3.db3 のスキーマ（起動時とテストで適用する）
CREATE TABLE IF NOT EXISTS phone_numbers (
    phone_number        TEXT NOT NULL PRIMARY KEY,
    owner_name          TEXT,
    memo1               TEXT,
    memo2               TEXT,
    memo3               TEXT,
    memo4               TEXT,
    memo5               TEXT,
    exec_cmd            TEXT,
    created_date        TEXT,
    last_updated        TEXT,
    last_incoming_date  TEXT,
    prev_incoming_date  TEXT
);
CREATE TABLE IF NOT EXISTS incoming_numbers (
    incoming_order      INTEGER NOT NULL,
    incoming_date       TEXT NOT NULL,
    phone_number        TEXT,
    marked              INTEGER NOT NULL DEFAULT 0
);
