-- Stands in for the look-ups an installed Hercules ERP already holds (countries, currencies, tax
-- offices, payment methods, VAT classes and exemptions, charges, measurement units), named as the
-- sample sources name most of them, so the wizards' auto-map finds them and the rest can be chosen
-- in the entity details. start.sh loads it into a new host database after the host's schema.
INSERT INTO HECOUNTRIES (HEID, HECODE, HENAME, HEISOSYMBOL) VALUES
    ('3A1F0C52-0001-4B7E-9C11-000000000001', 'GR', 'ΕΛΛΑΔΑ', 'GR'),
    ('3A1F0C52-0001-4B7E-9C11-000000000002', 'CY', 'ΚΥΠΡΟΣ', 'CY');
INSERT INTO HECURRENCIES (HEID, HECODE, HENAME, HEISOSYMBOL, HEPRICEDECS, HEVALUEDECS) VALUES
    ('3A1F0C52-0002-4B7E-9C11-000000000001', 'EUR', 'ΕΥΡΩ', 'EUR', 2, 2),
    ('3A1F0C52-0002-4B7E-9C11-000000000002', 'USD', 'ΔΟΛΑΡΙΟ ΗΠΑ', 'USD', 2, 2);
INSERT INTO HETAXOFFICES (HEID, HECODE, HENAME, HEACTIVE) VALUES
    ('3A1F0C52-0003-4B7E-9C11-000000000001', '1101', 'Α΄ ΑΘΗΝΩΝ', 1),
    ('3A1F0C52-0003-4B7E-9C11-000000000002', '4501', 'Α΄ ΘΕΣΣΑΛΟΝΙΚΗΣ', 1);
INSERT INTO HEPAYMENTMETHODS (HEID, HECODE, HENAME) VALUES
    ('3A1F0C52-0004-4B7E-9C11-000000000001', '01', 'ΜΕΤΡΗΤΟΙΣ'),
    ('3A1F0C52-0004-4B7E-9C11-000000000002', '02', 'ΕΠΙ ΠΙΣΤΩΣΕΙ');
INSERT INTO HEVATCLASSES (HEID, HECODE, HENAME) VALUES
    ('3A1F0C52-0005-4B7E-9C11-000000000001', '1', 'ΦΠΑ 24%'),
    ('3A1F0C52-0005-4B7E-9C11-000000000002', '2', 'ΦΠΑ 13%'),
    ('3A1F0C52-0005-4B7E-9C11-000000000003', '3', 'ΦΠΑ 6%');
INSERT INTO HEVATEXEMPTIONS (HEID, HECODE, HENAME) VALUES
    ('3A1F0C52-0006-4B7E-9C11-000000000001', '-1', 'Αγνωστη Διάταξη απαλλαγής');
INSERT INTO HEADDITIONDOCCHARGES (HEID, HECODE, HENAME) VALUES
    ('3A1F0C52-0007-4B7E-9C11-000000000001', '999999', 'Ε.Φ.Κ');
INSERT INTO HEMEASUREMENTUNITS (HEID, HECODE, HENAME, HEABBREVIATION, HEQTYDECS) VALUES
    ('3A1F0C52-0008-4B7E-9C11-000000000001', 'ΤΕΜ', 'ΤΕΜΑΧΙΑ', 'ΤΕΜ', 0),
    ('3A1F0C52-0008-4B7E-9C11-000000000002', 'ΚΙΛ', 'ΚΙΛΑ', 'ΚΙΛ', 3);
