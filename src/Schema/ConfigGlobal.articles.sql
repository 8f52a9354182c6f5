CREATE TABLE DrinkArticles (
    id                  INTEGER PRIMARY KEY AUTOINCREMENT,
    plu                 INTEGER,
    name                TEXT,
    shortName1          TEXT,
    shortName2          TEXT,
    cashArticleName     TEXT,
    description         TEXT,
    type                INTEGER,
    imageId             INTEGER,
    productGroupId      INTEGER,
    drinkArticleGroupId INTEGER
);

CREATE TABLE DrinkArticleGroups (
    id         INTEGER PRIMARY KEY AUTOINCREMENT,
    number     INTEGER,
    name       TEXT,
    type       INTEGER,
    deleteable BOOLEAN
);
