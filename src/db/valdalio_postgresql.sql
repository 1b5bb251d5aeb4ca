-- Valdalio-Datenbank (PostgreSQL): die MAC-Adresse eines Prüflings je Prozessstation.
CREATE TABLE IF NOT EXISTS mac_adressen (
    seriennummer VARCHAR(64) NOT NULL,
    proc_station VARCHAR(64) NOT NULL,
    mac VARCHAR(32) NOT NULL,
    PRIMARY KEY (seriennummer, proc_station)
);
