CREATE TABLE UserGroups (
    id INTEGER PRIMARY KEY,
    name TEXT,
    displayable BOOLEAN
);

CREATE TABLE Users (
    id INTEGER PRIMARY KEY,
    customName TEXT,
    userGroupId INTEGER,
    team INTEGER,
    deletable INTEGER,
    billingGroup INTEGER
);

CREATE TABLE LockGroups (
    lockGroupId INTEGER PRIMARY KEY,
    name TEXT,
    description TEXT
);

CREATE TABLE GlobalLocks (
    moduleId INTEGER PRIMARY KEY,
    lockGroup1 INTEGER,
    lockGroup2 INTEGER,
    lockGroup3 INTEGER
);

CREATE TABLE GlobalSettings (
    name TEXT PRIMARY KEY,
    currencySymbol TEXT,
    currencyText TEXT,
    minusCreditDeleteMinutes INTEGER,
    poolDebitConversionMinutes INTEGER,
    creditDeleteMinutes INTEGER,
    heelDeleteMinutes INTEGER,
    lowerDeleteMinutes INTEGER,
    poolSettleMinutes INTEGER,
    freeDrawingsToCash BOOLEAN,
    allDebitToCash BOOLEAN,
    cashShowWarnings BOOLEAN,
    selfserviceToCash BOOLEAN,
    dayChangeTime INTEGER,
    unusedCreditsUserId INTEGER
);

CREATE TABLE Locations (
    locationKey TEXT PRIMARY KEY,
    name TEXT,
    name2 TEXT,
    address TEXT,
    zip TEXT,
    city TEXT,
    country TEXT
);

CREATE TABLE BillingSettings (
    name TEXT PRIMARY KEY,
    autoBilling BOOLEAN,
    userStartDisabled BOOLEAN,
    listCredits INTEGER,
    listPools BOOLEAN,
    poolsDetailed BOOLEAN,
    automaticBillingGroup INTEGER,
    shiftTransitionMinutes INTEGER,
    listModeUnauthDrawings INTEGER,
    listModeUnauthTapActivities INTEGER,
    listModeUnusedCredits INTEGER,
    listErrors BOOLEAN,
    listLogEvents BOOLEAN,
    listFlowCounterValues BOOLEAN,
    exportFile BOOLEAN,
    emailSettings INTEGER,
    summarizedUserView INTEGER,
    shiftReport BOOLEAN,
    shiftDayTimes TEXT
);

CREATE TABLE EmailAccounts (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    host TEXT,
    port INTEGER,
    auth TEXT,
    user TEXT,
    sender TEXT,
    password TEXT,
    defaultAccount BOOLEAN
);

CREATE TABLE EmailRecipients (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    email TEXT,
    emailAction INTEGER,
    emailAccountId INTEGER
);

CREATE TABLE KeyValueStore (
    storeKey TEXT PRIMARY KEY,
    storeValue TEXT
);

INSERT INTO GlobalSettings (name, currencySymbol, currencyText, minusCreditDeleteMinutes, poolDebitConversionMinutes, creditDeleteMinutes,
    heelDeleteMinutes, lowerDeleteMinutes, poolSettleMinutes, freeDrawingsToCash, allDebitToCash, cashShowWarnings, selfserviceToCash, dayChangeTime)
    VALUES ('default', '€', 'EUR', 30, 15, 0, 12, 12, 3, 1, 1, 0, 0, 0);

INSERT INTO BillingSettings (name, autoBilling, userStartDisabled, listCredits, listPools, poolsDetailed, shiftTransitionMinutes,
    listModeUnauthDrawings, listModeUnauthTapActivities, listModeUnusedCredits, listErrors, listLogEvents, listFlowCounterValues,
    exportFile, emailSettings, summarizedUserView, shiftReport, shiftDayTimes)
    VALUES ('default', 0, 0, 0, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 1, 0, '');

INSERT INTO UserGroups (id, name, displayable) VALUES (2, 'Kellner', 1);

INSERT INTO Users (id, customName, userGroupId, team, deletable, billingGroup) VALUES (9000, 'Systemadmin', NULL, 0, 0, 0);
