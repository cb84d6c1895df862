-- A stand-in for the SQL Server client that hands the program's T-SQL on to MariaDB:
-- the host's own tables, with only the columns the program reads and a few sample rows.
-- Re-runnable: tables are created if missing and seed rows are inserted with INSERT IGNORE.

-- Documents. Typ: 1 = FSO, 2 = sprzZ, 3 = ZK, 16 = PW.
CREATE TABLE IF NOT EXISTS dok__Dokument (
    ID INT NOT NULL PRIMARY KEY,
    Typ INT NOT NULL,
    NumerPelny VARCHAR(30) NOT NULL DEFAULT '',
    Data DATETIME NULL,
    dok_PlatnikId INT NULL
);

INSERT IGNORE INTO dok__Dokument (ID, Typ, NumerPelny, Data, dok_PlatnikId) VALUES
    (1, 1, 'FSO 1/2026', '2026-01-12 00:00:00', 1),
    (2, 2, 'sprzZ 1/2026', '2026-01-20 00:00:00', 2),
    (3, 3, 'ZK 1/2026', '2026-02-03 00:00:00', 3),
    (4, 16, 'PW 1/2026', '2026-02-10 00:00:00', NULL);

-- Contractors: the contractor's own settings and its card with symbol and name.
CREATE TABLE IF NOT EXISTS kh__Kontrahent (
    kh_Id INT NOT NULL PRIMARY KEY,
    kh_Symbol VARCHAR(20) NOT NULL DEFAULT '',
    kh_TerminPlatnosci INT NOT NULL DEFAULT 0
);

INSERT IGNORE INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_TerminPlatnosci) VALUES
    (1, 'KOWALSKI', 1),
    (2, 'NOWAK', 2),
    (3, 'WISLA', 3);

CREATE TABLE IF NOT EXISTS kh_Karta (
    kh_Id INT NOT NULL PRIMARY KEY,
    adr_Symbol VARCHAR(20) NOT NULL DEFAULT '',
    adr_Nazwa VARCHAR(50) NOT NULL DEFAULT ''
);

INSERT IGNORE INTO kh_Karta (kh_Id, adr_Symbol, adr_Nazwa) VALUES
    (1, 'KOWALSKI', 'Jan Kowalski Usługi Remontowe'),
    (2, 'NOWAK', 'Nowak i Synowie Sp. z o.o.'),
    (3, 'WISLA', 'Hurtownia Wisła S.A.');

-- Goods.
CREATE TABLE IF NOT EXISTS tw__Towar (
    tw_Id INT NOT NULL PRIMARY KEY,
    tw_Symbol VARCHAR(20) NOT NULL DEFAULT '',
    tw_Nazwa VARCHAR(50) NOT NULL DEFAULT ''
);

INSERT IGNORE INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa) VALUES
    (1, 'GWOZDZIE', 'Gwoździe stalowe 50 mm'),
    (2, 'FARBA', 'Farba akrylowa biała 10 l'),
    (3, 'PANEL', 'Panel podłogowy dębowy');

-- Warehouses; one is the main one.
CREATE TABLE IF NOT EXISTS sl_Magazyn (
    mag_Id INT NOT NULL PRIMARY KEY,
    mag_Symbol VARCHAR(3) NOT NULL DEFAULT '',
    mag_Nazwa VARCHAR(50) NOT NULL DEFAULT '',
    mag_Glowny TINYINT(1) NOT NULL DEFAULT 0
);

INSERT IGNORE INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa, mag_Glowny) VALUES
    (1, 'MAG', 'Magazyn główny', 1),
    (2, 'KRK', 'Magazyn Kraków', 0);

-- Document categories.
CREATE TABLE IF NOT EXISTS sl_Kategoria (
    kat_Id INT NOT NULL PRIMARY KEY,
    kat_Nazwa VARCHAR(50) NOT NULL DEFAULT '',
    kat_Typ INT NOT NULL DEFAULT 0
);

INSERT IGNORE INTO sl_Kategoria (kat_Id, kat_Nazwa, kat_Typ) VALUES
    (1, 'Sprzedaż', 0),
    (2, 'Zakup', 0),
    (3, 'Usługi', 0);

-- Flags; a flag's group is the number of the document type it belongs to.
CREATE TABLE IF NOT EXISTS fl__Flagi (
    IdFlagi INT NOT NULL PRIMARY KEY,
    Nazwa VARCHAR(50) NOT NULL DEFAULT '',
    Synchr INT NOT NULL DEFAULT 0,
    IdGrupy INT NOT NULL DEFAULT 0
);

INSERT IGNORE INTO fl__Flagi (IdFlagi, Nazwa, Synchr, IdGrupy) VALUES
    (1, 'Do wysłania', 1, 1),
    (2, 'Zapłacone', 2, 1),
    (3, 'Do weryfikacji', 1, 2),
    (4, 'Zrealizowane', 3, 3),
    (5, 'Pilne', 1, 16);

-- The host company; its tax id is checked before documents are made.
CREATE TABLE IF NOT EXISTS pd__Podmiot (
    pd_Id INT NOT NULL PRIMARY KEY,
    pd_LicNIP VARCHAR(20) NOT NULL DEFAULT ''
);

INSERT IGNORE INTO pd__Podmiot (pd_Id, pd_LicNIP) VALUES
    (1, '1234563218');
