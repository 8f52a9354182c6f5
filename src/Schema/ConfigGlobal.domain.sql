-- Bus domains across modules: which module belongs to which domain, and the domain names (DataLoaderFactory.InitDomainPlattform).
CREATE TABLE CanDomains (
    moduleNr  INTEGER,
    busDomain INTEGER
);

CREATE TABLE CanDomainNames (
    busDomain   INTEGER PRIMARY KEY,
    name        TEXT,
    description TEXT
);
