-- WelleNex main_leer.sql: die leere Datenbank (Version 18) als Schema-Skript in Jet-SQL, daraus entsteht main.mdb
-- Je Tabelle des DAL (DbModel/DAL, new DalTable<...>(Name)) ein CREATE TABLE. Die Spalten sind die schreibbaren
-- oeffentlichen Eigenschaften der Klassen in DbModel/TableDescription (DalBase bildet sie per Reflection ab, Name = Spalte),
-- die Typen stammen aus der SelsaVan-DDL (src/SelsaVan/DBUpdate), sonst aus dem Eigenschaftstyp:
-- string TEXT(255) oder MEMO, int INTEGER, decimal DECIMAL(24,6), bool BIT, DateTime? DATETIME, NumberString TEXT(255)
-- Dazu die Spalte Rabatt der Belegtabellen, in die die Uebernahme alter Daten (SelsaVan V12) den Kundenrabatt schreibt
-- Jede Anweisung endet mit einem Semikolon, Zeilen mit -- am Anfang sind Kommentare

-- ActionLog
CREATE TABLE ActionLog (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Task] LONG,
    [ActionTime] DATETIME,
    [ID_ProductMovement] INTEGER,
    [Source_ID_DokumentAngebot] INTEGER,
    [Source_ID_DokumentAuftrag] INTEGER,
    [Source_ID_DokumentBestellung] INTEGER,
    [Source_ID_DokumentGutschrift] INTEGER,
    [Source_ID_DokumentLieferschein] INTEGER,
    [Source_ID_DokumentRechnung] INTEGER,
    [Target_ID_DokumentAngebot] INTEGER,
    [Target_ID_DokumentAuftrag] INTEGER,
    [Target_ID_DokumentBestellung] INTEGER,
    [Target_ID_DokumentGutschrift] INTEGER,
    [Target_ID_DokumentLieferschein] INTEGER,
    [Target_ID_DokumentRechnung] INTEGER
);

-- Ansprechpartner
CREATE TABLE Ansprechpartner (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Vorname] TEXT(255),
    [Nachname] TEXT(255),
    [Funktion] TEXT(255),
    [Telefon] TEXT(255),
    [Mobil] TEXT(255),
    [Email] TEXT(255),
    [Adresse] TEXT(255),
    [PLZ] TEXT(255),
    [Ort] TEXT(255),
    [Firma] TEXT(255),
    [ID_Carrier] INTEGER,
    [ID_Customer] INTEGER,
    [ID_Distributor] LONG
);

-- Carrier
CREATE TABLE Carrier (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [PLZ] TEXT(255),
    [Straße] TEXT(255),
    [Kommentar] MEMO,
    [Ort] TEXT(255),
    [Field5] TEXT(255),
    [Telefax] TEXT(255),
    [Field9] TEXT(255),
    [Email] TEXT(255),
    [Nummer] TEXT(255),
    [NotUseMwst] BIT,
    [Field7] TEXT(255),
    [Field8] TEXT(255),
    [Field6] TEXT(255),
    [Gruppe] TEXT(255),
    [MeineKundennummer] TEXT(255),
    [Name] TEXT(255),
    [Field2] TEXT(255),
    [LieferAdresse] MEMO,
    [Field1] TEXT(255),
    [TelefonFirma] TEXT(255),
    [Homepage] TEXT(255),
    [Field4] TEXT(255),
    [Land] TEXT(255),
    [ZahlungsBedingungen] MEMO,
    [KontaktpersonPosition] TEXT(255),
    [UID] TEXT(255),
    [Field10] TEXT(255),
    [KontaktpersonName] TEXT(255),
    [Field3] TEXT(255),
    [Status] INTEGER
);

-- Customer
CREATE TABLE Customer (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [DatumErstellt] DATETIME,
    [PLZ] TEXT(255),
    [Straße] TEXT(255),
    [Ort] TEXT(255),
    [Field5] TEXT(255),
    [Telefax] TEXT(255),
    [Firma] TEXT(255),
    [ID_Carrier] INTEGER,
    [IsPrivat] BIT,
    [Email] TEXT(255),
    [MeineLieferantenNummer] TEXT(255),
    [Nummer] TEXT(255),
    [Titel] TEXT(255),
    [NotUseMwst] BIT,
    [Field7] TEXT(255),
    [Nachname] TEXT(255),
    [Field8] TEXT(255),
    [SteuerNr] TEXT(255),
    [Field6] TEXT(255),
    [Kontaktperson] TEXT(255),
    [Field9] TEXT(255),
    [Gruppe] TEXT(255),
    [Rabatt] DOUBLE,
    [Anrede] TEXT(255),
    [Field2] TEXT(255),
    [Field10] TEXT(255),
    [Vorname] TEXT(255),
    [LieferAdresse] MEMO,
    [Field1] TEXT(255),
    [TelefonMobil] TEXT(255),
    [Homepage] TEXT(255),
    [ZahlungsBedingungen] MEMO,
    [Field4] TEXT(255),
    [Land] TEXT(255),
    [Kommentar] MEMO,
    [UID] TEXT(255),
    [TelefonPrivat] TEXT(255),
    [NotUsePaymentsReminder] BIT,
    [IsFreeDelivery] BIT,
    [TelefonFirma] TEXT(255),
    [Field3] TEXT(255),
    [Status] INTEGER
);

-- DatensatzInformation
CREATE TABLE DatensatzInformation (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_Carrier] INTEGER,
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [ID_DokumentLieferschein] INTEGER,
    [CreateTime] DATETIME,
    [ShowErinnerung] BIT,
    [ID_DokumentGutschrift] INTEGER,
    [ID_DokumentAngebot] INTEGER,
    [ID_DokumentAuftrag] INTEGER,
    [ID_DokumentBestellung] INTEGER,
    [Comment] TEXT(255),
    [ID_DokumentRechnung] INTEGER,
    [ShowErinnerungDate] DATETIME
);

-- Distributor
CREATE TABLE Distributor (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [DatumErstellt] DATETIME,
    [PLZ] TEXT(255),
    [Straße] TEXT(255),
    [Kommentar] MEMO,
    [Ort] TEXT(255),
    [Field5] TEXT(255),
    [Telefax] TEXT(255),
    [Field9] TEXT(255),
    [Email] TEXT(255),
    [Nummer] TEXT(255),
    [NotUseMwst] BIT,
    [Field7] TEXT(255),
    [Field8] TEXT(255),
    [Field6] TEXT(255),
    [Gruppe] TEXT(255),
    [MeineKundennummer] TEXT(255),
    [Name] TEXT(255),
    [Field2] TEXT(255),
    [Field1] TEXT(255),
    [TelefonFirma] TEXT(255),
    [Homepage] TEXT(255),
    [Field4] TEXT(255),
    [Land] TEXT(255),
    [ZahlungsBedingungen] MEMO,
    [KontaktpersonPosition] TEXT(255),
    [UID] TEXT(255),
    [LieferBedingungen] MEMO,
    [Field10] TEXT(255),
    [KontaktpersonName] TEXT(255),
    [Field3] TEXT(255),
    [Status] INTEGER
);

-- DokumentAngebot
CREATE TABLE DokumentAngebot (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [Status] INTEGER
);

-- DokumentAngebotPosition
CREATE TABLE DokumentAngebotPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentAngebot] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentAuftrag
CREATE TABLE DokumentAuftrag (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [Status] INTEGER
);

-- DokumentAuftragPosition
CREATE TABLE DokumentAuftragPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentAuftrag] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentBestellung
CREATE TABLE DokumentBestellung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [Status] INTEGER
);

-- DokumentBestellungPosition
CREATE TABLE DokumentBestellungPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentBestellung] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentGutschrift
CREATE TABLE DokumentGutschrift (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [Status] INTEGER
);

-- DokumentGutschriftPosition
CREATE TABLE DokumentGutschriftPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentGutschrift] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentLieferschein
CREATE TABLE DokumentLieferschein (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [Status] INTEGER
);

-- DokumentLieferscheinPosition
CREATE TABLE DokumentLieferscheinPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentLieferschein] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentRechnung
CREATE TABLE DokumentRechnung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Status] INTEGER,
    [TemplateDatei] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeTelefon] TEXT(255),
    [Rabatt] DOUBLE,
    [RabattProzent] DECIMAL(24,6),
    [ZuschlagProzent] DECIMAL(24,6),
    [ID_Distributor] INTEGER,
    [ID_Customer] INTEGER,
    [RabattNetto] DECIMAL(24,6),
    [RabattName] TEXT(255),
    [ExtraText] MEMO,
    [ZuschlagName] TEXT(255),
    [VersandkostenNetto] DECIMAL(24,6),
    [OffeneBetrag] DECIMAL(24,6),
    [ZeigeFaelligkeit] BIT,
    [NextMahnDatum] DATETIME,
    [KundeName] TEXT(255),
    [KundePLZ] TEXT(255),
    [WiederholungStatus] YESNO,
    [KundeOrt] TEXT(255),
    [Datum] DATETIME,
    [KundeTitel] TEXT(255),
    [RabattMwStProzent] DECIMAL(24,6),
    [Bearbeiter] TEXT(255),
    [Vortext] MEMO,
    [NotUseMwst] BIT,
    [Schlusstext] MEMO,
    [KontaktPerson] TEXT(255),
    [Betreff] TEXT(255),
    [Leistungszeitraum] TEXT(255),
    [IsBrutto] BIT,
    [KundeLand] TEXT(255),
    [MahnStatus] INTEGER,
    [ZuschlagNetto] DECIMAL(24,6),
    [KundeNummer] TEXT(255),
    [ZeigeSumme] BIT,
    [ZahlungsBedingungen] MEMO,
    [VersandkostenName] TEXT(255),
    [LieferAdresse] MEMO,
    [ZeigeLogo] BIT,
    [Wiederholung] DATETIME,
    [Template] TEXT(255),
    [CurCode] TEXT(255),
    [KundeAdresse] TEXT(255),
    [FaelligkeitsDatum] DATETIME,
    [KundeAnrede] TEXT(255),
    [UID] TEXT(255),
    [ZuschlagMwStProzent] DECIMAL(24,6),
    [VersandkostenMwStProzent] DECIMAL(24,6),
    [ReferenzText] TEXT(255),
    [SummeNetto] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6)
);

-- DokumentRechnungPosition
CREATE TABLE DokumentRechnungPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_DokumentRechnung] INTEGER,
    [ID_Product] INTEGER,
    [IsAlternativposition] BIT,
    [SubGruppe] TEXT(255),
    [MwStProzent] DECIMAL(24,6),
    [RabattProzent] DECIMAL(24,6),
    [EinzelpreisNetto] DECIMAL(24,6),
    [Artikelname] TEXT(255),
    [Einheit] TEXT(255),
    [Menge] DECIMAL(24,6),
    [Artikelnummer] TEXT(255),
    [PosIndex] INTEGER,
    [PosNummer] TEXT(255),
    [Beschreibung] MEMO,
    [HauptGruppe] TEXT(255)
);

-- DokumentRechnungWiederholung
CREATE TABLE DokumentRechnungWiederholung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Zeit] TEXT(255),
    [DatumVon] DATETIME,
    [Max] INTEGER,
    [DatumBis] DATETIME,
    [BisGesamt] INTEGER,
    [TotWiederholung] INTEGER,
    [Abstand] INTEGER,
    [ID_DokumentRechnung] INTEGER
);

-- Eingangsrechnung
CREATE TABLE Eingangsrechnung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Verwendungszweck] MEMO,
    [DatumRechnung] DATETIME,
    [ID_EingangsrechnungRechnungsart] INTEGER,
    [ID_Distributor] INTEGER,
    [Blz] TEXT(255),
    [ID_Carrier] INTEGER,
    [DatumFaelligkeit] DATETIME,
    [DatumPosteingang] DATETIME,
    [Rechnungsnummer] TEXT(255),
    [Bezahlt] BIT,
    [BetragNetto] DECIMAL(24,6),
    [ID_Customer] INTEGER,
    [Konto] TEXT(255),
    [VorlageName] TEXT(255),
    [Buchungsnummer] TEXT(255),
    [Kommentar] MEMO,
    [Rechnungssteller] TEXT(255),
    [BetragBrutto] DECIMAL(24,6)
);

-- EingangsrechnungPosition
CREATE TABLE EingangsrechnungPosition (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Leistungszeitraum] TEXT(255),
    [MwSt] DECIMAL(24,6),
    [Netto] DECIMAL(24,6),
    [Menge] DECIMAL(24,6),
    [ID_Eingangsrechnung] INTEGER,
    [Beschreibung] MEMO,
    [Gruppe] TEXT(255)
);

-- EingangsrechnungRechnungsart
CREATE TABLE EingangsrechnungRechnungsart (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Name] TEXT(255),
    [Geldverkehr] INTEGER
);

-- EingangsrechnungSkonto
CREATE TABLE EingangsrechnungSkonto (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Datum] DATETIME,
    [Wert] DECIMAL(24,6),
    [Prozentsatz] DECIMAL(24,6),
    [ID_Eingangsrechnung] INTEGER
);

-- EingangsrechnungZahlung
CREATE TABLE EingangsrechnungZahlung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Betrag] DECIMAL(24,6),
    [Konto] TEXT(255),
    [ID_Eingangsrechnung] INTEGER,
    [ID_KassenbuchEintrag] INTEGER,
    [Datum] DATETIME
);

-- Employee
CREATE TABLE Employee (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Anrede] TEXT(255),
    [Titel] TEXT(255),
    [Vorname] TEXT(255),
    [Nachname] TEXT(255),
    [Strasse] TEXT(255),
    [PLZ] TEXT(255),
    [Ort] TEXT(255),
    [Land] TEXT(255),
    [TelefonFirma] TEXT(255),
    [FaxFirma] TEXT(255),
    [EmailFirma] TEXT(255),
    [TelefonPrivat] TEXT(255),
    [TelefonMobil] TEXT(255),
    [EmailPrivat] TEXT(255),
    [Kommentar] MEMO,
    [Abteilung] TEXT(255),
    [Position] TEXT(255),
    [SVNummer] TEXT(255),
    [Gruppe] TEXT(255),
    [Username] TEXT(255),
    [Bemerkungen] MEMO,
    [DatumEintritt] DATETIME,
    [DatumAustritt] DATETIME,
    [DatumGeburt] DATETIME,
    [Urlaubstage] INTEGER,
    [UrlaubstageStart] INTEGER,
    [UeberstundenStart] INTEGER,
    [BerechnungStart] DATETIME,
    [UrlaubBerechnungStart] DATETIME,
    [IstAusgetreten] BIT,
    [MoVon] DATETIME,
    [MoBis] DATETIME,
    [MoPause] INTEGER,
    [MoSollstunden] INTEGER,
    [DiVon] DATETIME,
    [DiBis] DATETIME,
    [DiPause] INTEGER,
    [DiSollstunden] INTEGER,
    [MiVon] DATETIME,
    [MiBis] DATETIME,
    [MiPause] INTEGER,
    [MiSollstunden] INTEGER,
    [DoVon] DATETIME,
    [DoBis] DATETIME,
    [DoPause] INTEGER,
    [DoSollstunden] INTEGER,
    [FrVon] DATETIME,
    [FrBis] DATETIME,
    [FrPause] INTEGER,
    [FrSollstunden] INTEGER,
    [SaVon] DATETIME,
    [SaBis] DATETIME,
    [SaPause] INTEGER,
    [SaSollstunden] INTEGER,
    [SoVon] DATETIME,
    [SoBis] DATETIME,
    [SoPause] INTEGER,
    [SoSollstunden] INTEGER
);

-- KassenbuchEintrag
CREATE TABLE KassenbuchEintrag (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Buchungstext] TEXT(255),
    [ID_KassenbuchKasse] INTEGER,
    [Nummer] INTEGER,
    [Umsatzsteuer] DECIMAL(24,6),
    [Datum] DATETIME,
    [Bearbeiter] TEXT(255),
    [Einnahmen] DECIMAL(24,6),
    [Ausgaben] DECIMAL(24,6)
);

-- KassenbuchKasse
CREATE TABLE KassenbuchKasse (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ResetStyle] INTEGER,
    [Name] TEXT(255),
    [Anfangssaldo] DECIMAL(24,6),
    [NaechsteNummerTimeStamp] DATETIME,
    [NaechsteNummer] LONG
);

-- List
CREATE TABLE List (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [SortIndex] TEXT(255),
    [Section] TEXT(255),
    [Val] MEMO
);

-- Payment
CREATE TABLE Payment (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Betrag] DECIMAL(24,6),
    [Skonto] DECIMAL(24,6),
    [ID_KassenbuchEintrag] INTEGER,
    [Datum] DATETIME,
    [MahnspesenVerzugszinsen] DECIMAL(24,6),
    [ID_DokumentRechnung] INTEGER,
    [Bemerkungen] MEMO
);

-- PayReminderLog (Klasse TableDescription.Mahnung)
CREATE TABLE PayReminderLog (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TemplateDatei] TEXT(255),
    [KundeTitel] TEXT(255),
    [DatumRechnung] DATETIME,
    [FaelligkeitsDatum] DATETIME,
    [Bearbeiter] TEXT(255),
    [Mahnspesen] DECIMAL(24,6),
    [Verzugszinsen] DECIMAL(24,6),
    [Offen] DECIMAL(24,6),
    [SummeBrutto] DECIMAL(24,6),
    [KundeLand] TEXT(255),
    [KundeAnrede] TEXT(255),
    [KundeNummer] TEXT(255),
    [KundeName] TEXT(255),
    [KundeFirma] TEXT(255),
    [KundeEmail] TEXT(255),
    [KundeMobil] TEXT(255),
    [KundeTelefonFirma] TEXT(255),
    [KundeTelefax] TEXT(255),
    [KundeTelefonPrivat] TEXT(255),
    [KundeAdresse] TEXT(255),
    [KundePLZ] TEXT(255),
    [KundeOrt] TEXT(255),
    [KundeSteuerNr] TEXT(255),
    [KundeField1] TEXT(255),
    [KundeField2] TEXT(255),
    [KundeField3] TEXT(255),
    [KundeField4] TEXT(255),
    [KundeField5] TEXT(255),
    [KundeField6] TEXT(255),
    [KundeField7] TEXT(255),
    [KundeField8] TEXT(255),
    [KundeField9] TEXT(255),
    [KundeField10] TEXT(255),
    [UID] TEXT(255),
    [Kontaktperson] TEXT(255),
    [ZeigeLogo] BIT,
    [ZeigeFaelligkeit] BIT,
    [CurCode] TEXT(255),
    [Vortext] MEMO,
    [Lieferadresse] MEMO,
    [ZahlungsBedingungen] MEMO,
    [Template] TEXT(255),
    [Kommentar] MEMO,
    [Bezeichnung] TEXT(255),
    [Versandtyp] INTEGER,
    [Betreff] TEXT(255),
    [Datum] DATETIME,
    [ID_Customer] INTEGER,
    [ID_DokumentRechnung] INTEGER,
    [Status] INTEGER
);

-- PayReminderLogPayment (Klasse TableDescription.MahnungsZahlung)
CREATE TABLE PayReminderLogPayment (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_PayReminderLog] INTEGER,
    [Datum] DATETIME,
    [Betrag] DECIMAL(24,6),
    [Bemerkungen] TEXT(255)
);

-- Product
CREATE TABLE Product (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [TimeStamp] DATETIME,
    [StockTot] DECIMAL(24,6),
    [StockMin] DECIMAL(24,6),
    [Description] MEMO,
    [Category] TEXT(255),
    [ShortComment] MEMO,
    [UnavailabilityDate] DATETIME,
    [StorehouseName] TEXT(255),
    [Field8] TEXT(255),
    [VAT] DECIMAL(24,6),
    [Field7] TEXT(255),
    [Undiscountable] BIT,
    [SalesPrice] DECIMAL(24,6),
    [Field6] TEXT(255),
    [Discount] DECIMAL(24,6),
    [PurchasePrice] DECIMAL(24,6),
    [IsBrutto] BIT,
    [Unit] TEXT(255),
    [Name] TEXT(255),
    [Field2] TEXT(255),
    [Unavailability] BIT,
    [Field1] TEXT(255),
    [UseStock] BIT,
    [SalesPriceMin] DECIMAL(24,6),
    [SalesPriceMax] DECIMAL(24,6),
    [Field4] TEXT(255),
    [BarCodeNr] TEXT(255),
    [CodeNr] TEXT(255),
    [Field9] TEXT(255),
    [StockMax] DECIMAL(24,6),
    [RegisterDate] DATETIME,
    [Field10] TEXT(255),
    [Field5] TEXT(255),
    [Field3] TEXT(255)
);

-- ProductMovement
CREATE TABLE ProductMovement (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_Product] INTEGER,
    [ID_DokumentBestellung] INTEGER,
    [ID_DokumentRechnung] INTEGER,
    [ID_DokumentLieferschein] INTEGER,
    [ID_DokumentGutschrift] INTEGER,
    [MovementDate] DATETIME,
    [Incoming] BIT,
    [Quantity] DECIMAL(24,6),
    [Comment] MEMO,
    [Author] TEXT(255)
);

-- ProductPrice
CREATE TABLE ProductPrice (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_Product] INTEGER,
    [ID_Customer] INTEGER,
    [ID_Distributor] INTEGER,
    [ArtikelNummer] TEXT(255),
    [Preis] DECIMAL(24,6),
    [Kommentar] MEMO
);

-- Provision
CREATE TABLE Provision (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_Employee] INTEGER,
    [ID_DokumentRechnung] INTEGER,
    [ID_DokumentRechnungPosition] INTEGER,
    [ID_Distributor] INTEGER,
    [Prozent] DOUBLE,
    [Verrechnet] BIT,
    [Verrechnungsdatum] DATETIME,
    [Kommentar] MEMO,
    [Provisionsbetrag] DOUBLE,
    [ProvisionTyp] INTEGER
);

-- Setting
CREATE TABLE Setting (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Section] TEXT(255),
    [Key] TEXT(255),
    [Val] MEMO
);

-- StandardText
CREATE TABLE StandardText (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [Category] TEXT(255),
    [Key] TEXT(255),
    [Val] MEMO
);

-- Umsatzstatistikuva
CREATE TABLE Umsatzstatistikuva (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY
);

-- Umsatzstatistikuvaeingangsrechnung
CREATE TABLE Umsatzstatistikuvaeingangsrechnung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_UmsatzstatistikUVA] INTEGER,
    [ID_EingangsrechnungPosition] INTEGER,
    [Status] INTEGER
);

-- Umsatzstatistikuvarechnung
CREATE TABLE Umsatzstatistikuvarechnung (
    ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,
    [ID_UmsatzstatistikUva] INTEGER,
    [ID_DokumentRechnungPosition] INTEGER,
    [Status] INTEGER
);

-- Datenbankversion (DbUpdateInfo.CurrentDbVersion)
INSERT INTO Setting ([Section],[Key],[Val]) VALUES ('Database','Version','18');

-- Die Kasse, mit der die Uebernahme endet, wenn keine da ist (DatabaseUpdater, "Standardkasse")
INSERT INTO KassenbuchKasse ([Name],[ResetStyle],[Anfangssaldo],[NaechsteNummer],[NaechsteNummerTimeStamp]) VALUES ('Standardkasse',0,0,1,Now());
