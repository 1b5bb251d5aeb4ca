-- Valdalio-Datenbank (MariaDB/MySQL): die MAC-Adresse eines Prüflings je Prozessstation.
CREATE TABLE IF NOT EXISTS mac_adressen (
    seriennummer VARCHAR(64) NOT NULL,
    proc_station VARCHAR(64) NOT NULL,
    mac VARCHAR(32) NOT NULL,
    PRIMARY KEY (seriennummer, proc_station)
);
-- Ab MariaDB 10.10 liefert SHOW COLLATION Einträge ohne id, an denen MySql.Data 6.9 beim Verbinden
-- scheitert; NO_NULL_COLLATION_IDS lässt sie weg (nur MariaDB, als root; hält bis zum Neustart des
-- Servers, auf Dauer gehört old_mode in die Serverkonfiguration).
/*M!101000 SET GLOBAL old_mode = CONCAT_WS(',', NULLIF(@@global.old_mode, ''), 'NO_NULL_COLLATION_IDS') */;
