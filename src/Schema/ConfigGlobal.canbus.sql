CREATE TABLE FlowCounterTemplates (
    id                     INTEGER PRIMARY KEY,
    name                   TEXT,
    impulsesPerLiter       INTEGER,
    minImpulsesPerLiter    INTEGER,
    maxImpulsesPerLiter    INTEGER,
    thresholdLowImpPerSec  INTEGER,
    stopCorrectionImpulses INTEGER,
    isDefault              BOOLEAN,
    isHolzfass             BOOLEAN
);
INSERT INTO FlowCounterTemplates (name, impulsesPerLiter, minImpulsesPerLiter, maxImpulsesPerLiter, thresholdLowImpPerSec, stopCorrectionImpulses, isDefault, isHolzfass) VALUES ('Standard', 2000, 1000, 4000, 10, 0, 1, 0);
INSERT INTO FlowCounterTemplates (name, impulsesPerLiter, minImpulsesPerLiter, maxImpulsesPerLiter, thresholdLowImpPerSec, stopCorrectionImpulses, isDefault, isHolzfass) VALUES ('Holzfass', 2000, 1000, 4000, 10, 0, 0, 1);
CREATE TABLE AutoCleaningPrograms (
    id                     INTEGER PRIMARY KEY,
    name                   TEXT,
    description            TEXT,
    waitTimeSec            INTEGER,
    cleaningMasterModuleId INTEGER,
    flushMedium            INTEGER,
    rinseMedium            INTEGER
);
