CREATE TABLE SerialInterfaces (
    type   INTEGER,
    port   INTEGER,
    baud   INTEGER,
    bits   INTEGER,
    parity TEXT,
    stop   INTEGER
);

CREATE TABLE NetworkInterfaces (
    id        INTEGER PRIMARY KEY,
    ipAddress TEXT,
    port      INTEGER,
    protocol  INTEGER
);

CREATE TABLE Devices (
    id                  INTEGER PRIMARY KEY,
    interfaceType       INTEGER,
    interfaceId         INTEGER,
    description         TEXT,
    protocol            INTEGER,
    flags               INTEGER,
    timeoutMs           INTEGER,
    mode                INTEGER,
    preDraw             BOOLEAN,
    lockType            INTEGER,
    lockIndex           INTEGER,
    offlineNotification BOOLEAN,
    pollingIntervalMs   INTEGER
);

CREATE TABLE DspiDevices (
    id            INTEGER PRIMARY KEY,
    deviceId      INTEGER,
    address       INTEGER,
    billingActive BOOLEAN
);

CREATE TABLE Printers (
    id            INTEGER PRIMARY KEY,
    interfaceType INTEGER,
    interfaceId   INTEGER,
    type          INTEGER,
    description   TEXT
);

CREATE TABLE Cashes (
    id            INTEGER PRIMARY KEY,
    interfaceType INTEGER,
    interfaceId   INTEGER,
    description   TEXT,
    protocol      INTEGER,
    flags         INTEGER,
    timeoutMs     INTEGER,
    mode          INTEGER,
    forwardBon    BOOLEAN,
    printTicket   BOOLEAN
);

CREATE TABLE Scanners (
    id            INTEGER PRIMARY KEY,
    interfaceType INTEGER,
    interfaceId   INTEGER,
    type          INTEGER,
    description   TEXT,
    parameters    TEXT
);

CREATE TABLE PouringDevices (
    id               INTEGER PRIMARY KEY,
    deviceId         INTEGER,
    startDelayMs     INTEGER,
    heelCorrectionMs INTEGER,
    pauseMs          INTEGER,
    aeration         BOOLEAN
);

CREATE TABLE PouringDefaults (
    milliliters  INTEGER PRIMARY KEY,
    milliseconds INTEGER
);

CREATE TABLE TiltingStations (
    id                  INTEGER PRIMARY KEY,
    description         TEXT,
    valveId             INTEGER,
    descentValveId      INTEGER,
    startDelayMs        INTEGER,
    deactivationPercent INTEGER,
    state               INTEGER
);

CREATE TABLE SideUpStations (
    id          INTEGER PRIMARY KEY,
    description TEXT
);


CREATE TABLE ContainerScalePools (
    id   INTEGER PRIMARY KEY,
    name TEXT
);

CREATE TABLE ScaleDoorUsers (
    scaleDoorId INTEGER,
    userId      INTEGER
);

CREATE TABLE AdditionalValidArticles (
    keyId     INTEGER,
    articleId INTEGER,
    pieces    INTEGER
);
