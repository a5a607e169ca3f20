-- The shipped distribution database CYVEVIAFabDist.mdb (SQLite under the Jet stand-in).
-- The build turns this file into the .mdb with sqlite3; CYVEVIADistMgr creates or updates
-- production (CYVEVIAFab.mdb) from it.

-- FireList lookups for the export (LLMain.LoadCache).
CREATE TABLE colors (CYVEVIAColorID INTEGER PRIMARY KEY, Color TEXT);
INSERT INTO colors VALUES (0, 'NONE'), (1, 'RED'), (2, 'BLACK'), (3, 'WHITE');

CREATE TABLE finishes (FinishID INTEGER PRIMARY KEY, CYVEVIAPipeFinishID INTEGER, CYVEVIAFittingFinishID INTEGER, Finish TEXT);
INSERT INTO finishes VALUES (1, 1, 1, 'Black'), (2, 2, 2, 'Galv');

CREATE TABLE EndOps (EndOpID INTEGER PRIMARY KEY, Code TEXT, Description TEXT);
INSERT INTO EndOps VALUES (1, 'T', 'Threaded'), (2, 'G', 'Grooved'), (3, 'P', 'Plain');

CREATE TABLE tblLUEndType (EndTypeID INTEGER PRIMARY KEY, Description TEXT, FireListCode TEXT);
INSERT INTO tblLUEndType VALUES (1, 'Threaded', 'T'), (2, 'Grooved', 'G'), (3, 'Plain', 'P');

-- OutletID at or above 10000000 marks an outlet the user added.
CREATE TABLE Outlets (OutletID INTEGER PRIMARY KEY, Abbr TEXT, WeldOutlet TEXT);
INSERT INTO Outlets VALUES (1, 'TOL', 'T'), (2, 'SOL', 'S'), (3, 'WOL', 'W');

-- Release of this file: qGetVersion answers the newest.
CREATE TABLE tblVersion (VersionID INTEGER PRIMARY KEY, Version TEXT, ReleaseDate DATETIME);
INSERT INTO tblVersion VALUES (1, '1.0.0.1', '2026-12-01 00:00:00');
CREATE VIEW qGetVersion AS SELECT Version, ReleaseDate FROM tblVersion ORDER BY ReleaseDate DESC;

-- The user's data that an update carries over: 'A' tables whole, 'I' tables from CodeField 10000000 up.
CREATE TABLE tblCopyUserData (TableName TEXT, TableType TEXT, CodeField TEXT, InsertOrder INTEGER);
INSERT INTO tblCopyUserData VALUES ('colors', 'A', NULL, 1), ('Outlets', 'I', 'OutletID', 2);

-- ==== LinkCommon: what CacheDS reads (added by the LinkCommon data layer) ====
-- The columns a BOM file can carry, in file order: CacheDS.BOMExport, the default of
-- Options.BOMExportList; each is a column of CYVEVIAListDS.BOM.
CREATE TABLE tblBOMExport (ColumnName TEXT PRIMARY KEY, SortOrder INTEGER);
INSERT INTO tblBOMExport VALUES ('Quantity', 1), ('PartNumber', 2), ('Description', 3), ('Cost', 4);

-- Each fabricator's default FireList part number (ListNo of FireList's inventory) of a parts book
-- item and size; FabricatorID is LinkCommon.Fabricator (1 = Jalnenia). CacheDS.InitializePartNumbers
-- writes them into the parts book; FLInventoryByPartNumber uses them when the parts book's numbers
-- are not the fabricator's (Options.UseLocalPartNumbers off). The sample's 1" pipe (101, 3) has
-- none, so it keeps taking Options.FireListDefaultPipe.
CREATE TABLE tblFLPartNumber (FabricatorID INTEGER, ItemCode INTEGER, ItemSize INTEGER, ListNo TEXT,
	PRIMARY KEY (FabricatorID, ItemCode, ItemSize));
INSERT INTO tblFLPartNumber VALUES (1, 101, 4, 'PI4022'), (1, 101, 6, 'PI4024'),
	(1, 201, 3, 'EL9021'), (1, 202, 3, 'TE0021'), (1, 203, 4, 'RD0022'), (1, 204, 3, 'CP0021'),
	(1, 301, 6, 'OT0024'), (1, 302, 6, 'OS0024'), (1, 401, 1, 'SH0012'), (1, 501, 3, 'HR0021'),
	(1, 501, 6, 'HR0024'), (1, 511, 3, 'HR0021'), (1, 511, 6, 'HR0024'), (1, 512, 7, 'AR0038'),
	(1, 513, 7, 'BC0038'), (1, 701, 3, 'CV0021'), (1, 702, 3, 'CE0021'), (1, 703, 3, 'CT0021');

-- Links to the parts book (the Jet stand-in keeps them here); LLMain relinks them to the
-- registry's parts path at every start.
CREATE TABLE __JetLinks (Name TEXT PRIMARY KEY COLLATE NOCASE, Database TEXT, RemoteTable TEXT);
INSERT INTO __JetLinks VALUES ('tblSizeTable', '/usr/share/AutoSPRINK 8/Parts.mdb', 'tblSizeTable'),
	('tblItem', '/usr/share/AutoSPRINK 8/Parts.mdb', 'tblItem'),
	('tblItemDetail', '/usr/share/AutoSPRINK 8/Parts.mdb', 'tblItemDetail');
