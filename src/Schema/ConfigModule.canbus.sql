CREATE TABLE CanNodes (
    id          INTEGER PRIMARY KEY,
    busId       INTEGER,
    type        INTEGER,
    description TEXT,
    productCode INTEGER,
    doNotTouch  BOOLEAN,
    lockType    INTEGER,
    lockIndex   INTEGER,
    stateInfo   INTEGER
);
CREATE TABLE Valves (
    id                      INTEGER PRIMARY KEY,
    canNodeId               INTEGER,
    number                  INTEGER,
    name                    TEXT,
    type                    INTEGER,
    mixPartnerId            INTEGER,
    mixRatio                INTEGER,
    refreshIntervalSeconds  INTEGER,
    defaultPowerPercent     INTEGER,
    openTimeMs              INTEGER,
    flowTimePerLiterMs      INTEGER,
    flowTimePerLiterMsAt100 INTEGER,
    flowTimePerLiterMsAt75  INTEGER,
    flowTimePerLiterMsAt50  INTEGER,
    flowTimePerLiterMsAt25  INTEGER,
    timeoutSeconds          INTEGER,
    pumpMinPowerPercent     INTEGER
);
CREATE TABLE FlowCounters (
    id                     INTEGER PRIMARY KEY,
    canNodeId              INTEGER,
    number                 INTEGER,
    name                   TEXT,
    flowCounterTemplateId  INTEGER,
    impulsesPerLiter       INTEGER,
    thresholdLowImpPerSec  INTEGER,
    stopCorrectionImpulses INTEGER,
    state                  INTEGER
);
CREATE TABLE EmptyIndicators (
    id        INTEGER PRIMARY KEY,
    canNodeId INTEGER,
    number    INTEGER,
    name      TEXT
);
CREATE TABLE CanDisplays (
    id        INTEGER PRIMARY KEY,
    canNodeId INTEGER,
    keyMode   INTEGER,
    text1     TEXT,
    text2     TEXT,
    text3     TEXT
);
CREATE TABLE TapLayouts (
    id                INTEGER PRIMARY KEY,
    type              INTEGER,
    flowCounterId     INTEGER,
    emptyIndicatorId  INTEGER,
    valveId           INTEGER,
    tapPoolId         INTEGER,
    mixValveGroupId   INTEGER,
    emptyCorrectionMl INTEGER
);
CREATE TABLE TapPools (
    id                        INTEGER PRIMARY KEY,
    articleId                 INTEGER,
    lockType                  INTEGER,
    lockIndex                 INTEGER,
    billableKeyId             INTEGER,
    mode                      INTEGER,
    price                     REAL,
    minAmountMl               INTEGER,
    preDrawAllowed            BOOLEAN,
    drawPauseSeconds          INTEGER,
    drawBreakSeconds          INTEGER,
    singlePortionDelayMs      INTEGER,
    overToleranceMl           INTEGER,
    overToleranceMaxMl        INTEGER,
    overToleranceRangePercent INTEGER,
    lowTolerancePercent       INTEGER
);
CREATE TABLE CanTempSensors (
    id         INTEGER PRIMARY KEY,
    canNodeId  INTEGER,
    number     INTEGER,
    name       TEXT,
    displayIds TEXT
);
CREATE TABLE CanSensors (
    id         INTEGER PRIMARY KEY,
    canNodeId  INTEGER,
    number     INTEGER,
    name       TEXT,
    sensorType INTEGER
);
CREATE TABLE AutoCleanerConfigs (
    id                   INTEGER PRIMARY KEY,
    canNodeId            INTEGER,
    flowCounterId        INTEGER,
    lyeType              INTEGER,
    maxWaterFlowMlPerSec INTEGER,
    maxSodaFlowMlPerSec  INTEGER,
    maxLyeFlowMlPerSec   INTEGER,
    lyeContainerVolumeMl INTEGER,
    supplyAmountMl       INTEGER,
    aquastopAmountWaterL INTEGER,
    aquastopAmountSodaL  INTEGER,
    inflowRateL10        INTEGER
);
CREATE TABLE AutoCleaningProgramTaplines (
    id                               INTEGER PRIMARY KEY,
    programId                        INTEGER,
    tapLayoutId                      INTEGER,
    waterPreFlushMultiplicator10     INTEGER,
    lyePreFlushMultiplicator10       INTEGER,
    lyePushingAmountMl               INTEGER,
    lyePushingPauseSeconds           INTEGER,
    lyePushingMaxRepeat              INTEGER,
    lyeCleaningTimeSeconds           INTEGER,
    flushMultiplicator10             INTEGER,
    co2CleaningMultiplicator10       INTEGER,
    disinfectPreFlushMultiplicator10 INTEGER,
    disinfectPushingAmountMl         INTEGER,
    disinfectPushingPauseSeconds     INTEGER,
    disinfectPushingMaxRepeat        INTEGER,
    disinfectCleaningTimeSeconds     INTEGER,
    rinseMultiplicator10             INTEGER,
    ventValveOpenTimeSeconds10       INTEGER
);
CREATE TABLE TapStartVentings (
    id               INTEGER PRIMARY KEY,
    emptyIndicatorId INTEGER,
    valveId          INTEGER,
    ventingTimeMs    INTEGER
);
CREATE TABLE PressureControllers (
    id              INTEGER PRIMARY KEY,
    canNodeId       INTEGER,
    number          INTEGER,
    name            TEXT,
    type            INTEGER,
    setPressureMbar INTEGER
);
CREATE TABLE CanNodeObjects (
    canNodeId   INTEGER,
    objectIndex INTEGER,
    subIndex    INTEGER,
    value       INTEGER,
    length      INTEGER,
    command     TEXT
);
CREATE TABLE BaseLoadSwitchers (
    id                               INTEGER PRIMARY KEY,
    canNodeId                        INTEGER,
    baseLoadNumber                   INTEGER,
    maxAllowedActive                 INTEGER,
    pressureSensorSwitchingThreshold INTEGER,
    waitFirstSwitchingSeconds        INTEGER,
    waitFurtherSwitchingSeconds      INTEGER,
    emergencySetPressurePercent      INTEGER,
    drainTimeSeconds10               INTEGER
);
CREATE TABLE KegSwitchers (
    id                               INTEGER PRIMARY KEY,
    canNodeId                        INTEGER,
    typeChoice                       INTEGER,
    pressureSensorSwitchingThreshold INTEGER
);
CREATE TABLE MaxCleaners (
    id                    INTEGER PRIMARY KEY,
    canNodeId             INTEGER,
    fillContainerImpulses INTEGER
);
INSERT INTO CanNodes (busId, type, description, productCode, doNotTouch, lockType, lockIndex, stateInfo) VALUES (0, 1, 'Hauptmodul', 0, 0, 0, 0, 0);
