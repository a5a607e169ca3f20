-- Stands for a listing file of the sprinkler CAD host, AS1001.mdb, as the CAD writes it to the
-- temp folder when it lists a drawing: two jobs (1001 with two list areas, 1002 with one) and a
-- table per listed kind of material. CYVEVIAListDS.Fill reads tbl<table> for each of its tables,
-- tbltempMaterial (the material list) and tblControl; ListExport.MaterialData reads
-- tbltempMaterial, tblJobHangerParts and the CAD's copy of the parts it listed (tblItem,
-- tblItemDetail, tblSizeTable). SQLite under the Jet stand-in (stubs/Jet); stubs/setup.sh builds
-- it (sqlite3 AS1001.mdb < AS1001.sql). Item codes and sizes are those of Parts.sql; item 9001
-- (job 1001, list area 1) is not in the parts book, and the 1" pipe there has no part number.
CREATE TABLE tblJob (JobNumber TEXT PRIMARY KEY, JobName TEXT, JobAddress1 TEXT, JobAddress2 TEXT, JobCity TEXT,
	PONumber TEXT, POJ DATETIME, QDFileName TEXT, IsMetric BOOLEAN);
INSERT INTO tblJob VALUES ('1001', 'Main Street Office', '100 Main St', NULL, 'Springfield', 'PO-7788', '2026-06-01 00:00:00', 'AS1001.cad', 0),
	('1002', 'Warehouse Annex', '5 Dock Rd', 'Unit B', 'Shelbyville', NULL, '2026-07-15 00:00:00', 'AS1002.cad', 0);
CREATE TABLE tblListArea (JobNumber TEXT, ListAreaID INTEGER, ListArea TEXT);
INSERT INTO tblListArea VALUES ('1001', 1, 'Level 1'), ('1001', 2, 'Level 2'), ('1002', 1, 'Annex');
-- Hanger rod lengths are in Feet or Inches.
CREATE TABLE tblControl (Name TEXT PRIMARY KEY, Value TEXT);
INSERT INTO tblControl VALUES ('HangerUnits', 'Feet');
CREATE TABLE tblLine (JobNumber TEXT, LineLabel TEXT, Description TEXT);
INSERT INTO tblLine VALUES ('1001', '#1', 'Main'), ('1001', '#2', 'Branch'), ('1002', '#1', 'Main');

-- Pipe: groups by color, code, finish and galvanizing; pieces (PieceID unique in a job) with their
-- make-on fittings and outlets (Distance in feet from the pipe's start, OutletAngle in degrees).
CREATE TABLE tblPipeGroup (JobNumber TEXT, ListAreaID INTEGER, FabColor1 INTEGER, PipeCode INTEGER, FinishID INTEGER,
	IsGalvanized BOOLEAN, Abbr TEXT);
INSERT INTO tblPipeGroup VALUES ('1001', 1, 1, 101, 1, 0, 'PI40'), ('1001', 2, 1, 101, 1, 0, 'PI40'), ('1002', 1, 2, 101, 1, 0, 'PI40');
CREATE TABLE tblPiece (PieceID INTEGER, JobNumber TEXT, ListAreaID INTEGER, LineLabel TEXT, PieceName TEXT, FabColor1 INTEGER,
	PipeCode INTEGER, PipeSize INTEGER, FinishID INTEGER, IsGalvanized BOOLEAN, LineQty INTEGER, PipeLength REAL,
	EndPrep1 INTEGER, EndPrep2 INTEGER, ArrowRight BOOLEAN);
INSERT INTO tblPiece VALUES (1, '1001', 1, '#1', 'A', 1, 101, 6, 1, 0, 2, 21.0, 2, 2, 1),
	(2, '1001', 1, '#1', 'B', 1, 101, 6, 1, 0, 1, 10.5, 2, 1, 1),
	(3, '1001', 1, '#2', NULL, 1, 101, 3, 1, 0, 4, 5.25, 1, 1, 0),
	(4, '1001', 2, '#1', 'A', 1, 101, 4, 1, 0, 1, 15.0, 1, 1, 1),
	(1, '1002', 1, '#1', 'A', 2, 101, 6, 1, 0, 1, 18.0, 2, 2, 1);
CREATE TABLE tblMakeOn (PieceID INTEGER, JobNumber TEXT, ListAreaID INTEGER, FittingCode INTEGER, FittingSize INTEGER, IsBullHead BOOLEAN);
INSERT INTO tblMakeOn VALUES (2, '1001', 1, 202, 3, 1), (3, '1001', 1, 201, 3, 0), (4, '1001', 2, 203, 4, 0), (1, '1002', 1, 201, 3, 0);
CREATE TABLE tblOutlet (PieceID INTEGER, JobNumber TEXT, ListAreaID INTEGER, FittingCode INTEGER, FittingSize INTEGER,
	FittingCategoryID INTEGER, FittingSubCategoryID INTEGER, Distance REAL, OutletAngle INTEGER);
INSERT INTO tblOutlet VALUES (1, '1001', 1, 301, 6, 14, 1, 3.0, 0), (1, '1001', 1, 302, 6, 14, 2, 10.0, 90),
	(2, '1001', 1, 302, 6, 14, 2, 5.0, 270), (1, '1002', 1, 301, 6, 14, 1, 9.0, 0);

CREATE TABLE tblLoose (JobNumber TEXT, ListAreaID INTEGER, ItemCode INTEGER, ItemSize INTEGER, Description TEXT, Qty REAL);
INSERT INTO tblLoose VALUES ('1001', 1, 401, 1, 'Pendent Sprinkler K5.6', 12), ('1001', 1, 9001, 3, 'Custom Drain Valve', 1),
	('1001', 2, 401, 1, 'Pendent Sprinkler K5.6', 6), ('1002', 1, 401, 1, 'Pendent Sprinkler K5.6', 4);

-- Hanger assemblies (HangerID unique in the file; RodLength in HangerUnits) and the parts of one.
CREATE TABLE tblHanger (HangerID INTEGER PRIMARY KEY, JobNumber TEXT, ListAreaID INTEGER, HangerCode INTEGER, HangerSize INTEGER,
	HangerDescription TEXT, HangerSizeText TEXT, HQuantity INTEGER, RodLength REAL, LineLabel TEXT, SubLine TEXT);
INSERT INTO tblHanger VALUES (1, '1001', 1, 501, 6, 'Ring Hanger Assembly', '2"', 4, 2.5, '#1', 'A'),
	(2, '1001', 1, 501, 3, 'Ring Hanger Assembly', '1"', 2, 1.5, '#2', NULL),
	(3, '1001', 2, 501, 3, 'Ring Hanger Assembly', '1"', 2, 2.0, NULL, NULL),
	(4, '1002', 1, 501, 6, 'Ring Hanger Assembly', '2"', 3, 2.0, '#1', NULL);
CREATE TABLE tblHangerDetail (HangerID INTEGER, ItemCode INTEGER, ItemSize INTEGER, Description TEXT, Qty REAL,
	CategoryID INTEGER, SubCategoryID INTEGER, LengthQty TEXT);
INSERT INTO tblHangerDetail VALUES (1, 511, 6, 'Adjustable Ring Hanger', 1, 5, 1, NULL), (1, 512, 7, 'All Thread Rod', 1, 5, 3, '2.5'),
	(1, 513, 7, 'Beam Clamp', 1, 5, 4, NULL), (2, 511, 3, 'Adjustable Ring Hanger', 1, 5, 1, NULL),
	(2, 512, 7, 'All Thread Rod', 1, 5, 3, '1.5'), (2, 513, 7, 'Beam Clamp', 1, 5, 4, NULL),
	(3, 511, 3, 'Adjustable Ring Hanger', 1, 5, 1, NULL), (3, 512, 7, 'All Thread Rod', 1, 5, 3, '2'),
	(3, 513, 7, 'Beam Clamp', 1, 5, 4, NULL), (4, 511, 6, 'Adjustable Ring Hanger', 1, 5, 1, NULL),
	(4, 512, 7, 'All Thread Rod', 1, 5, 3, '2'), (4, 513, 7, 'Beam Clamp', 1, 5, 4, NULL);

-- Kits (ListID unique in the file) and their parts.
CREATE TABLE tblAssembly (ListID INTEGER PRIMARY KEY, JobNumber TEXT, ListAreaID INTEGER, ItemCode INTEGER, ItemSize INTEGER,
	Description TEXT, Quantity REAL);
INSERT INTO tblAssembly VALUES (1, '1001', 1, 601, 6, 'Riser Kit', 1), (2, '1002', 1, 601, 6, 'Riser Kit', 1);
CREATE TABLE tblAssemblyDetail (ListID INTEGER, ItemCode INTEGER, ItemSize INTEGER, Description TEXT, Qty REAL);
INSERT INTO tblAssemblyDetail VALUES (1, 602, 6, 'Check Valve', 1), (1, 603, 1, 'Pressure Gauge', 2),
	(2, 602, 6, 'Check Valve', 1), (2, 603, 1, 'Pressure Gauge', 2);

-- Plastic pipe pieces (PieceID unique in a job), their fittings, and the stock sticks they are cut from.
CREATE TABLE tblPlasticPipe (PieceID INTEGER, JobNumber TEXT, ListAreaID INTEGER, PipeCode INTEGER, PipeSize INTEGER, PipeLength REAL);
INSERT INTO tblPlasticPipe VALUES (11, '1001', 2, 701, 3, 12.0), (12, '1001', 2, 701, 3, 8.0);
CREATE TABLE tblPlasticFitting (PieceID INTEGER, JobNumber TEXT, ListAreaID INTEGER, FittingCode INTEGER, FittingSize INTEGER);
INSERT INTO tblPlasticFitting VALUES (11, '1001', 2, 702, 3), (11, '1001', 2, 703, 3), (12, '1001', 2, 702, 3);
CREATE TABLE tblPlasticStick (JobNumber TEXT, ListAreaID INTEGER, PipeCode INTEGER, PipeSize INTEGER, StickLength REAL);
INSERT INTO tblPlasticStick VALUES ('1001', 2, 701, 3, 20.0);

-- The material list of each list area: pipe in feet, everything else by count. Category 120 is a
-- hanger assembly and 130 a kit (their parts are in the tables above); 170 takes its rod length
-- text from Description2.
CREATE TABLE tbltempMaterial (JobNumber TEXT, ListAreaID INTEGER, ItemCode INTEGER, ItemSize INTEGER, Description TEXT,
	Description2 TEXT, Quantity REAL, MaterialCategory INTEGER, IsGalvanized BOOLEAN);
INSERT INTO tbltempMaterial VALUES ('1001', 1, 101, 6, 'Pipe Sch 40', NULL, 52.5, 10, 0), ('1001', 1, 101, 3, 'Pipe Sch 40', NULL, 21.0, 10, 0),
	('1001', 1, 202, 3, 'Tee', NULL, 1, 20, 0), ('1001', 1, 201, 3, 'Elbow 90', NULL, 4, 20, 0),
	('1001', 1, 301, 6, 'Threaded Outlet', NULL, 2, 14, 0), ('1001', 1, 302, 6, 'Sprinkler Outlet', NULL, 3, 14, 0),
	('1001', 1, 401, 1, 'Pendent Sprinkler K5.6', NULL, 12, 30, 0), ('1001', 1, 9001, 3, 'Custom Drain Valve', NULL, 1, 30, 0),
	('1001', 1, 501, 6, 'Ring Hanger Assembly', NULL, 4, 120, 0), ('1001', 1, 501, 3, 'Ring Hanger Assembly', NULL, 2, 120, 0),
	('1001', 1, 601, 6, 'Riser Kit', NULL, 1, 130, 0),
	('1001', 2, 101, 4, 'Pipe Sch 40', NULL, 15.0, 10, 0), ('1001', 2, 203, 4, 'Reducer', NULL, 1, 20, 0),
	('1001', 2, 401, 1, 'Pendent Sprinkler K5.6', NULL, 6, 30, 0), ('1001', 2, 501, 3, 'Ring Hanger Assembly', NULL, 2, 120, 0),
	('1001', 2, 701, 3, 'CPVC Pipe', NULL, 20.0, 11, 0), ('1001', 2, 702, 3, 'CPVC Elbow 90', NULL, 2, 21, 0),
	('1001', 2, 703, 3, 'CPVC Tee', NULL, 1, 21, 0),
	('1002', 1, 101, 6, 'Pipe Sch 40', NULL, 18.0, 10, 0), ('1002', 1, 201, 3, 'Elbow 90', NULL, 1, 20, 0),
	('1002', 1, 301, 6, 'Threaded Outlet', NULL, 1, 14, 0), ('1002', 1, 401, 1, 'Pendent Sprinkler K5.6', NULL, 4, 30, 0),
	('1002', 1, 501, 6, 'Ring Hanger Assembly', NULL, 3, 120, 0), ('1002', 1, 601, 6, 'Riser Kit', NULL, 1, 130, 0);
-- The parts of each list area's hanger assemblies (Source 0), rods by pre-cut length.
CREATE TABLE tblJobHangerParts (JobNumber TEXT, ListAreaID INTEGER, ItemCode INTEGER, ItemSize INTEGER, Qty REAL,
	PreCutRodLength REAL, LengthQty TEXT, Source INTEGER);
INSERT INTO tblJobHangerParts VALUES ('1001', 1, 511, 6, 4, 0, '0', 0), ('1001', 1, 511, 3, 2, 0, '0', 0),
	('1001', 1, 512, 7, 4, 2.5, '4', 0), ('1001', 1, 512, 7, 2, 1.5, '2', 0), ('1001', 1, 513, 7, 6, 0, '0', 0),
	('1001', 2, 511, 3, 2, 0, '0', 0), ('1001', 2, 512, 7, 2, 2.0, '2', 0), ('1001', 2, 513, 7, 2, 0, '0', 0),
	('1002', 1, 511, 6, 3, 0, '0', 0), ('1002', 1, 512, 7, 3, 2.0, '3', 0), ('1002', 1, 513, 7, 3, 0, '0', 0);

-- The CAD's copy of the parts book rows it listed (item 9001 is in none of them).
CREATE TABLE tblSizeTable (SizeID INTEGER PRIMARY KEY, ImperialSize TEXT);
INSERT INTO tblSizeTable VALUES (1, '½"'), (3, '1"'), (4, '1¼"'), (6, '2"'), (7, '3/8"');
CREATE TABLE tblItem (ItemCode INTEGER PRIMARY KEY, Description TEXT);
INSERT INTO tblItem VALUES (101, 'Pipe Sch 40'), (201, 'Elbow 90'), (202, 'Tee'), (203, 'Reducer'), (301, 'Threaded Outlet'),
	(302, 'Sprinkler Outlet'), (401, 'Pendent Sprinkler K5.6'), (501, 'Ring Hanger Assembly'), (511, 'Adjustable Ring Hanger'),
	(512, 'All Thread Rod'), (513, 'Beam Clamp'), (601, 'Riser Kit'), (701, 'CPVC Pipe'), (702, 'CPVC Elbow 90'), (703, 'CPVC Tee');
CREATE TABLE tblItemDetail (ItemCode INTEGER, ItemSize INTEGER, PartNumber TEXT, BaseCost CURRENCY);
INSERT INTO tblItemDetail VALUES (101, 3, NULL, 2.10), (101, 4, 'PI4022', 2.85), (101, 6, 'PI4024', 4.40), (201, 3, 'EL9021', 1.25),
	(202, 3, 'TE0021', 1.90), (203, 4, 'RD0022', 2.05), (301, 6, 'OT0024', 6.50), (302, 6, 'OS0024', 5.75), (401, 1, 'SH0012', 7.20),
	(501, 3, 'HR0021', 3.10), (501, 6, 'HR0024', 3.60), (511, 3, 'HR0021', 1.60), (511, 6, 'HR0024', 2.10), (512, 7, 'AR0038', 0.95),
	(513, 7, 'BC0038', 1.35), (601, 6, NULL, 185.00), (701, 3, 'CV0021', 1.70), (702, 3, 'CE0021', 0.65), (703, 3, 'CT0021', 0.90);
