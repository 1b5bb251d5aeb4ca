-- Interne Datenbank des Prüfsystems: ein Satz je geprüftem Teil und einer je Prüfschritt.
CREATE TABLE IF NOT EXISTS pruefung (
    id SERIAL PRIMARY KEY,
    zeitpunkt TIMESTAMP NOT NULL DEFAULT now(),
    serial TEXT NOT NULL,
    auftragsnummer TEXT,
    artikelnummer TEXT,
    modul_typ INTEGER,
    geprueft_ok BOOLEAN NOT NULL,
    ignore_error BOOLEAN NOT NULL,
    dauer INTEGER,
    software_version TEXT,
    netx_version TEXT,
    safety_version TEXT,
    mac TEXT
);

CREATE TABLE IF NOT EXISTS pruefschritt (
    id SERIAL PRIMARY KEY,
    pruefung_id INTEGER NOT NULL REFERENCES pruefung (id),
    nr INTEGER NOT NULL,
    gruppe TEXT,
    name TEXT,
    einheit TEXT,
    ist TEXT,
    min TEXT,
    max TEXT,
    ok BOOLEAN NOT NULL,
    error_code INTEGER,
    error_text TEXT,
    datentyp TEXT
);
