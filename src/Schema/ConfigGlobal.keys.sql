-- Access codes of the users (AccessCodeFactory)
CREATE TABLE AccessCodes (
    id     INTEGER PRIMARY KEY,
    code   TEXT,
    userId INTEGER
);
