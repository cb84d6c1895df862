-- The main window's lists, named like the program's module codes (ModuleCode), in MariaDB's
-- dialect. Re-runnable: each view is replaced.

-- Contractors.
CREATE OR REPLACE VIEW Zest_Kontrahenci AS
    SELECT kh.kh_Id, kh.adr_Symbol, kh.adr_Nazwa
    FROM kh_Karta kh;

-- Documents, with the payer's name as KhSkrot (NULL when the document has no payer).
CREATE OR REPLACE VIEW Zest_Dokumenty AS
    SELECT dok.ID, dok.NumerPelny, dok.Typ, dok.Data, kh.adr_Nazwa AS KhSkrot
    FROM dok__Dokument dok
    LEFT JOIN kh_Karta kh ON kh.kh_Id = dok.dok_PlatnikId;
