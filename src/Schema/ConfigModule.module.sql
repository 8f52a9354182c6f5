-- Module settings row and the applied schema versions of a module database (ModuleFactory_66, ChangeLogFactory).
CREATE TABLE Module (
    name                              TEXT,
    language                          TEXT,
    timezone                          TEXT,
    confirmationWindowTimeoutSeconds  INTEGER,
    screenSaverTimeoutMinutes         INTEGER,
    workingMode                       INTEGER,
    creditMode                        INTEGER,
    preDraw                           BOOLEAN,
    canTermination                    BOOLEAN,
    postingExternalKeysDisabled       BOOLEAN,
    mdbAdvancePayment                 INTEGER,
    remoteLicenseKey                  TEXT,
    canNodeEnablesCleaner             BOOLEAN,
    pourButtonMode                    INTEGER,
    tapStartMode                      INTEGER,
    illuminationHighPercent           INTEGER,
    illuminationLowPercent            INTEGER,
    illuminationPowersavePercent      INTEGER,
    emptyMessageTimeoutSeconds        INTEGER,
    emptyMessageDisplays              INTEGER,
    emptyMessageRepeatIntervalSeconds INTEGER,
    tableObligatory                   BOOLEAN,
    placeNumberMax                    INTEGER,
    tableClearingSeconds              INTEGER,
    tableReleaseMinutes               INTEGER,
    tableOffset                       INTEGER,
    bonPrintFlags                     INTEGER,
    hwPlattform                       INTEGER,
    mainViewLayout                    TEXT,
    beepEnabled                       BOOLEAN,
    screenOffTimeoutMinutes           INTEGER,
    poolCleaningDefaultEnabled        BOOLEAN,
    displayMode                       TEXT
);

INSERT INTO Module (name, language, timezone, confirmationWindowTimeoutSeconds, screenSaverTimeoutMinutes, workingMode, creditMode,
    preDraw, canTermination, postingExternalKeysDisabled, mdbAdvancePayment, remoteLicenseKey, canNodeEnablesCleaner, pourButtonMode,
    tapStartMode, illuminationHighPercent, illuminationLowPercent, illuminationPowersavePercent, emptyMessageTimeoutSeconds,
    emptyMessageDisplays, emptyMessageRepeatIntervalSeconds, tableObligatory, placeNumberMax, tableClearingSeconds, tableReleaseMinutes,
    tableOffset, bonPrintFlags, hwPlattform, mainViewLayout, beepEnabled, screenOffTimeoutMinutes, poolCleaningDefaultEnabled, displayMode)
VALUES ('', 'de', 'Europe/Berlin', 10, 10, 0, 0,
    0, 1, 0, 0, '', 0, 0,
    0, 100, 50, 10, 10,
    0, 60, 0, 0, 0, 0,
    0, 0, 21, '', 1, 30, 0, '');

CREATE TABLE ChangeLog (
    version    INTEGER PRIMARY KEY,
    scriptName TEXT,
    applied    DATETIME
);

INSERT INTO ChangeLog (version, scriptName, applied) VALUES (66, 'ConfigModule.module.sql', datetime('now'));
