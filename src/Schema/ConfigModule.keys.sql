-- Product keys (KeyFactory / KeyFactory_49) and tap keys (TapKeyFactory, Model/DataFactory/DataBaseTapKeyPool.cs)
CREATE TABLE Keys (
    id                              INTEGER PRIMARY KEY,
    type                            INTEGER,
    canNodeId                       INTEGER,
    sequenceNumber                  INTEGER,
    parentId                        INTEGER,
    articleId                       INTEGER,
    description                     TEXT,
    amount                          INTEGER,
    pieces                          INTEGER,
    price                           INTEGER,
    priceGroup                      INTEGER,
    creditAutomode                  INTEGER,
    restrictions                    INTEGER,
    staffAllowed                    BOOLEAN,
    breakfastAllowed                BOOLEAN,
    breakfastMode                   BOOLEAN,
    timeLimitationActive            BOOLEAN,
    timeEnabled                     TEXT,
    timeDisabled                    TEXT,
    permanentDebitAllowed           BOOLEAN,
    permanentDebitActive            BOOLEAN,
    debitPermPauseMs                INTEGER,
    userDisallowed                  BOOLEAN,
    predrawWaiterDisallowed         BOOLEAN,
    cleaningDisallowed              BOOLEAN,
    managerDisallowed               BOOLEAN,
    debitWaiterDisallowed           BOOLEAN,
    selfServiceDefaultDisallowed    BOOLEAN,
    selfServiceNotDefaultDisallowed BOOLEAN,
    colorScheme                     INTEGER,
    duplicateToCredit               BOOLEAN,
    variableAmountAllowed           BOOLEAN,
    vncConnection                   TEXT
);

CREATE TABLE TapKeys (
    keyId              INTEGER PRIMARY KEY,
    startStopBehaviour INTEGER,
    startKeyId         INTEGER
);

-- Recipe parts of mix keys (MixSequenceFactory)
CREATE TABLE MixSequences (
    id                   INTEGER PRIMARY KEY,
    keyId                INTEGER,
    tapLayoutId          INTEGER,
    type                 INTEGER,
    sequenceNumber       INTEGER,
    stepAmountMl         INTEGER,
    additionRatio        REAL,
    rinseAmountMl        INTEGER,
    valvePulsingAmountMl INTEGER,
    pauseMs              INTEGER,
    pumpPowerPercent     INTEGER,
    foamIntervalMs       INTEGER
);

-- Key page layout of the module's main display (UltraLightCtl.SaveLayout; layout = JSON of one page)
CREATE TABLE UltraLightPages (
    pageIndex INTEGER PRIMARY KEY,
    isDefault BOOLEAN,
    layout    TEXT
);
