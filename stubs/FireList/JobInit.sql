-- Stands for the fabricator's FireList program files: JobInit.mdb, FireList's blank job, which
-- the FireList export copies to a new job file and fills (FireListDS.Save writes these tables).
-- SQLite under the Jet stand-in (stubs/Jet); built by stubs/setup.sh into the FireList root folder.
CREATE TABLE JobHeader (JobNumber TEXT, Project_Name TEXT, ShipTo1 TEXT, ShipTo2 TEXT, ShipToCity TEXT,
	PONumber TEXT, NonStock TEXT, DateReqd DATETIME);
CREATE TABLE PipeGroup (ID INTEGER PRIMARY KEY, PipeCode TEXT, PipeDesc TEXT, Color TEXT, Finish TEXT,
	EndOp TEXT, SortOrder INTEGER);
CREATE TABLE Line (ID INTEGER PRIMARY KEY, PipeID INTEGER REFERENCES PipeGroup (ID), SortOrder INTEGER,
	Qty INTEGER, Feet INTEGER, Label TEXT, SizeP TEXT, sInch TEXT, EndOp TEXT, EndOp1 TEXT, EndOp2 TEXT,
	Abbr TEXT, Size1 TEXT, Size2 TEXT, Size3 TEXT, Size4 TEXT, Finish TEXT, "Desc" TEXT, PipeCode TEXT);
CREATE TABLE Outlets (ID INTEGER PRIMARY KEY, LineID INTEGER REFERENCES Line (ID), SortOrder INTEGER,
	Feet INTEGER, sInch TEXT, Outlet TEXT, Orien TEXT, Size TEXT);
