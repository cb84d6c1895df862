-- The program's own tables and procedure, in MariaDB's dialect. Column names are the members of
-- LabelResources' enums (SheetSettingKey, SheetItemKey, AppSettingKey, DocumentField). The program
-- casts values directly, so ints are INT NOT NULL, flags BOOLEAN NOT NULL (TINYINT(1), read as
-- bool), texts VARCHAR NOT NULL DEFAULT '' and dates DATETIME NULL; every column has a default.
-- Re-runnable: tables are created if missing, the procedure is replaced, seed rows are inserted
-- with INSERT IGNORE.

-- Import templates (SheetSettingKey).
CREATE TABLE IF NOT EXISTS Zzzqa_Fak_SzablImp (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL DEFAULT '',
    SiFirstRow INT NOT NULL DEFAULT 1
);

-- Template items (SheetItemKey).
CREATE TABLE IF NOT EXISTS Zzzqa_Fak_SzablImpItem (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SiiIdSzablonu INT NOT NULL DEFAULT 0,
    SiiIdPola INT NOT NULL DEFAULT 0,
    SiiCol1 INT NOT NULL DEFAULT 0,
    SiiCol2 INT NOT NULL DEFAULT 0,
    SiiCol3 INT NOT NULL DEFAULT 0,
    SiiRow1 INT NOT NULL DEFAULT 0,
    SiiRow2 INT NOT NULL DEFAULT 0,
    SiiText1 VARCHAR(255) NOT NULL DEFAULT '',
    SiiText2 VARCHAR(255) NOT NULL DEFAULT '',
    SiiText3 VARCHAR(255) NOT NULL DEFAULT ''
);

-- Settings (AppSettingKey): one row, Id 1.
CREATE TABLE IF NOT EXISTS Zzzqa_Fak_Ustawienia (
    Id INT NOT NULL PRIMARY KEY,
    UsWersja VARCHAR(50) NOT NULL DEFAULT '',
    UsKatalog VARCHAR(255) NOT NULL DEFAULT '',
    LicenseNumber VARCHAR(50) NOT NULL DEFAULT '',
    LicenseKey VARCHAR(255) NOT NULL DEFAULT '',
    LicenseName VARCHAR(255) NOT NULL DEFAULT '',
    UsLicUlica VARCHAR(100) NOT NULL DEFAULT '',
    UsLicNrDomu VARCHAR(20) NOT NULL DEFAULT '',
    UsLicNrLokalu VARCHAR(20) NOT NULL DEFAULT '',
    LicensePostalCode VARCHAR(20) NOT NULL DEFAULT '',
    LicenseCity VARCHAR(100) NOT NULL DEFAULT '',
    LicensePostOffice VARCHAR(100) NOT NULL DEFAULT '',
    LicenseTaxId VARCHAR(20) NOT NULL DEFAULT '',
    UsLicEmail VARCHAR(100) NOT NULL DEFAULT '',
    LicensePhone VARCHAR(50) NOT NULL DEFAULT '',
    UsLogiTylkoBledy BOOLEAN NOT NULL DEFAULT 0,
    UsLogiNieOtwPliku BOOLEAN NOT NULL DEFAULT 0
);

INSERT IGNORE INTO Zzzqa_Fak_Ustawienia (Id) VALUES (1);

-- Each user's parameters for new documents (DocumentField), one row for each pair of the flags
-- FromFile and IsKh. ParamGetDok inserts a row naming only UserId, IsKh and FromFile and reads
-- the defaults back.
CREATE TABLE IF NOT EXISTS Zzzqa_Fak_ParamGenDok (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserId INT NOT NULL DEFAULT 0,
    PgIdDokZrodlowy INT NOT NULL DEFAULT 0,
    DocumentType INT NOT NULL DEFAULT 0,
    WarehouseId INT NOT NULL DEFAULT 0,
    CategoryId INT NOT NULL DEFAULT 0,
    PgIdFlagi INT NOT NULL DEFAULT 0,
    AddSourceNumber BOOLEAN NOT NULL DEFAULT 0,
    PgWycofajSkutekMag BOOLEAN NOT NULL DEFAULT 0,
    PgOpisPoz VARCHAR(255) NOT NULL DEFAULT '',
    PgOpisPozMiejsce INT NOT NULL DEFAULT 1,
    Remarks VARCHAR(500) NOT NULL DEFAULT '',
    PgUwagiMiejsce INT NOT NULL DEFAULT 1,
    PgData1 DATETIME NULL DEFAULT NULL,
    PgData2 DATETIME NULL DEFAULT NULL,
    PgData3 DATETIME NULL DEFAULT NULL,
    PgIsTerminKredytuKupZrodlowy BOOLEAN NOT NULL DEFAULT 0,
    PgTerminKredytuKup INT NOT NULL DEFAULT 2,
    PgFormaPlatn INT NOT NULL DEFAULT 1,
    FromFile BOOLEAN NOT NULL DEFAULT 0,
    IsKh BOOLEAN NOT NULL DEFAULT 0,
    KEY UserFlags (UserId, FromFile, IsKh)
);

-- The user's row for the two flags, at most one. The program calls it as
-- `exec Zzzqa_Fak_ParamGenDok @UserId = 5, @FromFile = 1, @IsKh = 0`, which the provider hands on
-- as `call Zzzqa_Fak_ParamGenDok(5, 1, 0)`.
DROP PROCEDURE IF EXISTS Zzzqa_Fak_ParamGenDok;
CREATE PROCEDURE Zzzqa_Fak_ParamGenDok(IN p_UserId INT, IN p_FromFile BOOLEAN, IN p_IsKh BOOLEAN)
    SELECT * FROM Zzzqa_Fak_ParamGenDok
    WHERE UserId = p_UserId AND FromFile = p_FromFile AND IsKh = p_IsKh
    ORDER BY Id
    LIMIT 1;
