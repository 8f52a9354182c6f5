-- Tables of the existing factories of the other areas that no area schema file creates (draft: shared/notes/schema.sql).

CREATE TABLE CanFailureInputs (
    id                    INTEGER PRIMARY KEY,  -- [R ID][U-key]; not in INSERT, read back via GetIndexOfRow (line 84)
    canNodeId             INTEGER,              -- [R CANNODEID][I][U]  -> CanNodes(id); read through DBUtilities.CreateDbKeyNullable
    number                INTEGER,              -- [R NUMBER][I][U]     input number on the node
    severity              INTEGER,              -- [R SEVERITY][I][U]   (ServertyEnum)
    text                  TEXT,                 -- [R TEXT][I][U]
    displayIds            TEXT,                 -- [R DISPLAYIDS][I][U] comma separated CanNode ids, "-1" = none (CanReportInputCtl.cs:113-129)
    repeatIntervalSeconds INTEGER,              -- [R REPEATINTERVALSECONDS][I][U]
    lockWhenActive        INTEGER,              -- [R LOCKWHENACTIVE][I][U] (LockWhenActiveEnum)
    signalingValveId      INTEGER               -- only in the repair SQL text above (CanReportInputCtl.cs:66); entity has
                                                -- CanReportInput.SignalingValve. The factory neither reads nor writes it.
    -- valveId            INTEGER               -- appears only in the WHERE of that repair SQL (probably a typo for
                                                -- signalingValveId); left out.
    -- Candidates (entity properties not persisted by the factory, Model/Data/CanReportInput.cs:29-42):
    --   share TEXT, delaySeconds INTEGER
    , share TEXT
    , delaySeconds INTEGER
);

CREATE TABLE CodeCapDevices (
    id            INTEGER PRIMARY KEY,  -- [R ID][U-key]; read back via GetIndexOfRow (line 104)
    scannerId     INTEGER,              -- [R SCANNERID][I][U] -> Scanners(id)
    valveId       INTEGER,              -- [R VALVEID][I][U]   -> Valves(id) (CreateDbKeyNullable: may be NULL)
    description   TEXT,                 -- [R DESCRIPTION][I][U]
    lockType      INTEGER,              -- [R LOCKTYPE][I][U]  (LockTypeEnum)  } LockDisplayLock
    lockIndex     INTEGER,              -- [R LOCKINDEX][I][U]                 } (type, index)
    onIntervalMs  INTEGER,              -- [R ONINTERVALMS][I][U]
    offIntervalMs INTEGER               -- [R OFFINTERVALMS][I][U]
);

CREATE TABLE DedicatedArticles (
    keyId     INTEGER,  -- [R KEYID][I][U]     -> Keys(id) (CreateDbKeyNullable)
    articleId INTEGER,  -- [R ARTICLEID][I][U] -> DrinkArticles(id)  (new DrinkArticle(id): no module number)
    amount    INTEGER,  -- [R AMOUNT][I][U]
    pieces    INTEGER   -- [R PIECES][I][U]
);

CREATE TABLE ScaleDoors (
    id           INTEGER PRIMARY KEY,  -- [R ID][U-key]; read back via GetIndexOfRow (line 90)
    description  TEXT,                 -- [R DESCRIPTION][I][U]
    lockType     INTEGER,              -- [R LOCKTYPE][I][U]
    lockIndex    INTEGER,              -- [R LOCKINDEX][I][U]
    valveId      INTEGER,              -- [R VALVEID][I][U]      -> Valves(id), NULL = no valve (GetIntOrNullKey1)
    doorSensorId INTEGER,              -- [R DOORSENSORID][I][U] -> ScaleDoorSensors(id), NULL = none
    mode         INTEGER               -- [R MODE][I][U] (ScaleDoorWorkModeEnum)
);

CREATE TABLE ScaleDoorSensors (
    id        INTEGER PRIMARY KEY,  -- [R ID][U-key]; read back via GetIndexOfRow (line 82)
    canNodeId INTEGER,              -- [R CANNODEID][I][U] -> CanNodes(id)
    number    INTEGER               -- [R NUMBER][I][U]
);

CREATE TABLE Scales (
    id                       INTEGER PRIMARY KEY,  -- [R ID][U-key]; read back via GetIndexOfRow (line 153)
    canNodeId                INTEGER,              -- [R CANNODEID][I][U] -> CanNodes(id)
    number                   INTEGER,              -- [R NUMBER][I][U]
    name                     TEXT,                 -- [R NAME][I][U]
    mode                     INTEGER,              -- [R MODE][I][U] (ScaleModeEnum)
    doorId                   INTEGER,              -- [R DOORID][I][U] -> ScaleDoors(id), NULL = none
    containerScalePoolId     INTEGER,              -- [R CONTAINERSCALEPOOLID][I][U] -> ContainerScalePools(id), NULL = none
    relevanceTimeoutSeconds  INTEGER,              -- [R][I][U]
    relevanceThresholdDigits INTEGER,              -- [R][I][U]
    validityThresholdDigits  INTEGER,              -- [R][I][U]
    driftThresholdDigits     INTEGER,              -- [R][I][U]
    driftLimitMl             INTEGER,              -- [R][I][U]
    adjustedTaraDigits       INTEGER,              -- [R][I][U] (GetIntOrNull on insert)
    adjustedGrossDigits      INTEGER,              -- [R][I][U] (GetIntOrNull on insert)
    adjustedContentUnits     INTEGER,              -- [R][I][U] (GetIntOrNull on insert)
    digitsPerContentUnit     INTEGER,              -- [R][I][U]
    active                   INTEGER,              -- ScaleFactory_66 (UcScales shows these from version 66)
    capacity                 INTEGER,
    info                     TEXT,
    unit                     TEXT,
    format                   INTEGER,
    scalingFactor            REAL
);

CREATE TABLE SelfservicePoints (
    id                     INTEGER PRIMARY KEY,  -- [R ID][U-key]; read back via GetIndexOfRow
    lockType               INTEGER,              -- [R LOCKTYPE][I][U] (schema 66 always writes 0)
    lockIndex              INTEGER,              -- [R LOCKINDEX][I][U] (schema 66 always writes 0)
    scannerId              INTEGER,              -- [R SCANNERID][I][U] -> Scanners(id); -1 on insert without scanner
    remoteSelfservicePoint INTEGER,              -- [R REMOTESELFSERVICEPOINT][I][U] -> SelfserviceRemotePoint.Id, NULL = none
    parameters             TEXT,                 -- [R PARAMETERS][I][U] (schema 63 embeds the point type in this string,
                                                 --  SelfservicePointParameter.EmbedPointType/StripPointType)
    pointType              INTEGER               -- [R POINTTYPE][I][U] schema >= 66 only (ServicePointType)
);

CREATE TABLE SideUpKeys (
    keyId     INTEGER,  -- [R KEYID][I][U] -> Keys(id)
    stationId INTEGER   -- [R STATIONID][I][U] (side-up station; see DataLoader.GetSideUpStationCtl)
);
