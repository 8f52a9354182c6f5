CREATE TABLE ProductImages (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    globalProdId INTEGER,
    cloudTS      INTEGER,
    image        TEXT,
    type         INTEGER,
    moduleNr     INTEGER
);
