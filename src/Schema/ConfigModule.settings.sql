CREATE TABLE Locks (
    lockType INTEGER NOT NULL,
    lockIndex INTEGER NOT NULL,
    defaultUserId INTEGER,
    PRIMARY KEY (lockType, lockIndex)
);

CREATE TABLE DefaultUsers (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    lockType INTEGER,
    lockIndex INTEGER,
    timeEnabled INTEGER,
    userId INTEGER
);
