-- Stands for the fabricator's FireList program files: Matl.mdb, FireList's material inventory
-- (CacheDS.FLInventory reads Inventory; FireList part numbers are ListNo).
-- SQLite under the Jet stand-in (stubs/Jet); built by stubs/setup.sh into the FireList data folder.
-- Sizes an item does not have are empty text.
CREATE TABLE Inventory (ListNo TEXT PRIMARY KEY, Abbr TEXT, Size1 TEXT, Size2 TEXT, Size3 TEXT, Size4 TEXT,
	Finish TEXT, Description TEXT);
INSERT INTO Inventory VALUES
	('PI4021', 'PI40', '1', '', '', '', 'Black', 'Pipe Sch 40 1in'),
	('PI4022', 'PI40', '1-1/4', '', '', '', 'Black', 'Pipe Sch 40 1-1/4in'),
	('PI4024', 'PI40', '2', '', '', '', 'Black', 'Pipe Sch 40 2in'),
	('EL9021', 'EL90', '1', '', '', '', 'Black', 'Elbow 90 1in'),
	('TE0021', 'TEE', '1', '1', '1', '', 'Black', 'Tee 1in'),
	('RD0022', 'RED', '1-1/4', '1', '', '', 'Black', 'Reducer 1-1/4 x 1in'),
	('CP0021', 'CAP', '1', '', '', '', 'Black', 'Cap 1in'),
	('OT0024', 'TOL', '2', '1', '', '', 'Black', 'Threaded outlet 2 x 1in'),
	('OS0024', 'SOL', '2', '1/2', '', '', 'Black', 'Sprinkler outlet 2 x 1/2in'),
	('HR0021', 'RING', '1', '', '', '', 'Galvanized', 'Adjustable ring hanger 1in'),
	('HR0024', 'RING', '2', '', '', '', 'Galvanized', 'Adjustable ring hanger 2in'),
	('AR0038', 'ROD', '3/8', '', '', '', 'Galvanized', 'All thread rod 3/8in'),
	('BC0038', 'CLMP', '3/8', '', '', '', 'Black', 'Beam clamp 3/8in'),
	('CV0021', 'CPVC', '1', '', '', '', 'Orange', 'CPVC pipe 1in'),
	('CE0021', 'CPEL', '1', '', '', '', 'Orange', 'CPVC elbow 90 1in'),
	('CT0021', 'CPTE', '1', '1', '1', '', 'Orange', 'CPVC tee 1in'),
	('SH0012', 'HEAD', '1/2', '', '', '', 'Chrome', 'Pendent sprinkler 1/2in');
