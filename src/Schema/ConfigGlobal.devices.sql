CREATE TABLE SelfserviceRemotePoints (
    id          INTEGER PRIMARY KEY,
    type        INTEGER,
    description TEXT,
    address     TEXT,
    user        TEXT,
    password    TEXT
);
