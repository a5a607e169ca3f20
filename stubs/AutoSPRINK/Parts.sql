-- Stands for the sprinkler CAD host's parts book, Parts.mdb: its items, their sizes with part
-- numbers and costs, and the size table. Read by CYVEVIAListDS.Fill, UpdatePartNumbers, CacheDS
-- and the part-number screens; the distribution's links point at tblItem, tblItemDetail and
-- tblSizeTable. SQLite under the Jet stand-in (stubs/Jet); stubs/setup.sh builds it
-- (sqlite3 Parts.mdb < Parts.sql) at the path the registry gives.
-- PartNumber holds the fabricator's FireList number (stubs/FireList/Matl.sql ListNo) or NULL.
CREATE TABLE tblSizeTable (SizeID INTEGER PRIMARY KEY, ImperialSize TEXT, MetricSize TEXT);
INSERT INTO tblSizeTable VALUES (1, '½"', '15mm'), (2, '¾"', '20mm'), (3, '1"', '25mm'), (4, '1¼"', '32mm'),
	(5, '1½"', '40mm'), (6, '2"', '50mm'), (7, '3/8"', '10mm');

CREATE TABLE tblItem (ItemCode INTEGER PRIMARY KEY, Description TEXT, CategoryID INTEGER, SubCategoryID INTEGER,
	DiscountCodeID INTEGER, DiscountOverRide REAL, NYCSheet TEXT, AdobePDF TEXT, CSFMSheet TEXT, Comments TEXT);
INSERT INTO tblItem (ItemCode, Description, CategoryID, SubCategoryID) VALUES
	(101, 'Pipe Sch 40', 1, 1), (201, 'Elbow 90', 2, 1), (202, 'Tee', 2, 2), (203, 'Reducer', 2, 3), (204, 'Cap', 2, 4),
	(301, 'Threaded Outlet', 14, 1), (302, 'Sprinkler Outlet', 14, 2), (401, 'Pendent Sprinkler K5.6', 3, 1),
	(501, 'Ring Hanger Assembly', 5, 0), (511, 'Adjustable Ring Hanger', 5, 1), (512, 'All Thread Rod', 5, 3),
	(513, 'Beam Clamp', 5, 4), (601, 'Riser Kit', 6, 0), (602, 'Check Valve', 6, 1), (603, 'Pressure Gauge', 6, 2),
	(701, 'CPVC Pipe', 7, 1), (702, 'CPVC Elbow 90', 7, 2), (703, 'CPVC Tee', 7, 3);

CREATE TABLE tblItemDetail (ItemCode INTEGER, ItemSize INTEGER, PartNumber TEXT, BaseCost CURRENCY,
	Price1 REAL, Price2 REAL, Price3 REAL, Price4 REAL, Price5 REAL, Labor1 REAL, Labor2 REAL, Labor3 REAL,
	Labor4 REAL, Labor5 REAL, TechLabor1 REAL, TechLabor2 REAL, TechLabor3 REAL, TechLabor4 REAL, TechLabor5 REAL,
	PRIMARY KEY (ItemCode, ItemSize));
-- The 1" pipe has no part number: the FireList export gives it Options.FireListDefaultPipe.
INSERT INTO tblItemDetail (ItemCode, ItemSize, PartNumber, BaseCost) VALUES
	(101, 3, NULL, 2.10), (101, 4, 'PI4022', 2.85), (101, 6, 'PI4024', 4.40),
	(201, 3, 'EL9021', 1.25), (202, 3, 'TE0021', 1.90), (203, 4, 'RD0022', 2.05), (204, 3, 'CP0021', 0.80),
	(301, 6, 'OT0024', 6.50), (302, 6, 'OS0024', 5.75), (401, 1, 'SH0012', 7.20),
	(501, 3, 'HR0021', 3.10), (501, 6, 'HR0024', 3.60), (511, 3, 'HR0021', 1.60), (511, 6, 'HR0024', 2.10),
	(512, 7, 'AR0038', 0.95), (513, 7, 'BC0038', 1.35),
	(601, 6, NULL, 185.00), (602, 6, NULL, 120.00), (603, 1, NULL, 18.50),
	(701, 3, 'CV0021', 1.70), (702, 3, 'CE0021', 0.65), (703, 3, 'CT0021', 0.90);
