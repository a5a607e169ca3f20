/*
 * Keeps a local Access production database in step with a newer copy shipped beside the
 * application. A static source table is read from embedded XML and maps each DistributionType name
 * to a DistributionSource, which resolves the shipped file and the production path. VerifyDatabase
 * copies the shipped file when production is missing. Otherwise it compares release dates and, if
 * the shipped file is newer, either overwrites production or merges: the shipped file is copied to
 * temp, user data from production is updated or inserted into it, production is archived, and the
 * merged copy replaces it. Connections, paths, password and log are held in instance fields across
 * these steps.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.IO;

using Microsoft.Win32;
using System.Xml.Serialization;
using System.Threading;
 
using Teldazo.General;
using Teldazo.Access;
using System.Collections;
 
using ADOX;
using ADODB;

using SyreNo.Properties;


namespace SyreNo
{
	public class CYVEVIADistMgr
	{		
        /// <summary>
        /// Item codes at or above this value mark user-created rows. It is pasted into SQL as an
        /// unquoted number, and UpdatePartsBook repeats the same number as a literal for the rows
        /// below it.
        /// </summary>
        private const string USER_PART = "10000000";
        /// <summary>
        /// Static, so every instance shares one source table. Each construction with loadConfig
        /// true reloads it, and GenerateTest replaces it.
        /// </summary>
        private static SerializableDictionary<string, DistributionSource> _sources;

        /// <summary>
        /// Mutable: SetPointerPath can redirect it to a folder under common application data. That
        /// changes the FullDistPath and FullDefaultProdPath of every source.
        /// </summary>
        internal static string ROOT_FOLDER = AppDomain.CurrentDomain.BaseDirectory;     
	    private DistributionSource _currentSource;
	    /// <summary>
	    /// Chosen by GoodVersion from the source's type. PrepDB, the link creation and the
	    /// cross-database inserts all reuse it, so GoodVersion must run before them.
	    /// </summary>
	    private string _dbpwd = "";
	    private DistAction _distAction;
	    /// <summary>
	    /// Connection to the temp working copy; every merge write goes through it.
	    /// </summary>
	    private OleDbConnection _newConn;
        private StreamWriter _logFile;
        private UpdateProgress _progress;
	
	    /// <summary>
	    /// Connection to the production file, used here only to read column lists. The inserts
	    /// reach production through Jet's bracketed external-database syntax instead.
	    /// </summary>
	    private OleDbConnection _prodDBConn;
        private string _tempDBPath = "";
        private string _prodDBPath = "";
        /// <summary>
        /// Overwritten by GoodVersion with the release date of the shipped file, not production's.
        /// </summary>
        private DateTime _prodVersion = DateTime.Parse("1/1/2000");
        private string _logPath = "";
	    private DistResult _result = DistResult.NoAction;


        public enum DistResult
        {
            Created,
            Updated,
            NoAction,
            Error
        
        }

        public enum DistributionType
        {
            QUOTIFIER_PARTS,
            QUOTIFIER_MASTER,
            QUOTIFIER_PROJECT,
            CYVEVIA_FAB
        }

        /// <summary>
        /// Copy replaces an outdated production file outright; Update merges user data into the
        /// shipped copy first.
        /// </summary>
        public enum DistAction
        {
            Copy,
            Update
        }

        public CYVEVIADistMgr()
            : this(true)
        {
        }

        /// <summary>
        /// With loadConfig false, the shared source table is left as it is, for example after
        /// GenerateTest or as loaded by an earlier instance.
        /// </summary>
        public CYVEVIADistMgr(bool loadConfig)
        {
            if (loadConfig)
            {
                Load();
            }

        }

        /// <summary>
        /// The callback gets each log message, even while no log file is open.
        /// </summary>
        public CYVEVIADistMgr(UpdateProgress progress) : this(true)
        {
            _progress = progress;
        }

        [XmlIgnore]
        public DistResult Result
	   {
		    get{ return _result;}
		    set{ _result = value;}
	    
	    }
        public string LogPath
	    {
		    get{ return _logPath;}
	    
	    }

        public DateTime ProdVersion
        {
            get { return _prodVersion; }
        
        }

        /// <summary>
        /// Replaces any previously loaded source table. Deserializing sets each source's pointer
        /// properties, which resolves its production path at load time.
        /// </summary>
        private static void Load()
        {
            XmlSerializer ser = new XmlSerializer(typeof(SerializableDictionary<string, DistributionSource>));
            using (StringReader rd = new StringReader(DistResources.ConfigXML))
            {
                _sources = (SerializableDictionary<string, DistributionSource>)ser.Deserialize(rd);
            }

        }
        private static void LoadFile(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(SerializableDictionary<string, DistributionSource>));
            using (StreamReader rd = new StreamReader(fileName))
            {
                _sources = (SerializableDictionary<string, DistributionSource>)ser.Deserialize(rd);
            }

        }
        private static void Save(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(SerializableDictionary<string, DistributionSource>));
            System.IO.Stream wr = File.Create(fileName);
            ser.Serialize(wr, _sources);
            wr.Close();

        }
        /// <summary>
        /// With serialize true, builds a one-entry source table and writes it to a fixed file;
        /// otherwise loads the table from that file. Either way the shared table is replaced.
        /// ProdDatabase is XmlIgnore, so the value set here is not written out.
        /// </summary>
        public void GenerateTest(bool serialize)
        {
            if (serialize)
            {
                _sources = new SerializableDictionary<string, DistributionSource>();

                DistributionSource ds = new DistributionSource();
                ds.DistDatabase = "d:\\source code\\qpDist.mdb";

                ds.PointerPath = @"SOFTWARE\ZENSARIA, Inc.\QUOTIFER\DATABASE";
                ds.PointerValue = "AlarmCADDBPath";
                ds.ProdDatabase = "d:\\source code\\qParts.mdb";
                _sources.Add("QUOTIFIER_PARTS", ds);
                Save("D:\\dist.xml");
                return;
            }
            else
            {
                LoadFile("D:\\dist.xml");
               }

        }
		#region Public Methods

        /// <summary>
        /// The source lookup throws KeyNotFoundException when the configuration has no entry named
        /// after the type. Result is reset first, so a failure before any copy leaves NoAction.
        /// </summary>
        public void VerifyDatabase(DistributionType type, DistAction distAction)
        {
            _currentSource = null;
            _result = DistResult.NoAction;
            _distAction = distAction;
            _currentSource = _sources[type.ToString()];
            
            // 1 validate properties
            ValidateProperties();

            // 2 check if produduction database exists - if not copy it
            if (!File.Exists(_currentSource.CurrentProdPath))
            {
                // The version check is skipped on this path, so a fresh copy is made without
                // opening either file.
                DistributeDatabase();
                _result = DistResult.Created;
                return;
            }

            // 3 compare/update datbase
            UpdateDatabase();
        }

        /// <summary>
        /// GoodVersion also sets the password the merge needs, so it must stay the first call. Only
        /// an exception inside the try sets Error; failures from GoodVersion or a Copy-mode copy
        /// propagate with the result unchanged.
        /// </summary>
        private void UpdateDatabase()
        {
            if (GoodVersion())
            {
                return;
            }

            // Copy mode replaces the existing production file with the shipped one.
            if (_distAction == DistAction.Copy)
            {
                CopyDatabase();
                _result = DistResult.Created;
                return;

            }
            try
            {


                // QUOTIFIER_PROJECT, and any type not listed, falls to default and is overwritten
                // rather than merged.
                switch (_currentSource.DistributionType)
                {
                    case DistributionType.QUOTIFIER_MASTER:
                        UpdateLVMaster();
                        break;
                    case DistributionType.QUOTIFIER_PARTS:
                        ProcessPartsBook();
                        break;
                    case DistributionType.CYVEVIA_FAB:
                        ProcessCYVEVIAFab();
                        break;
                    default:
                        CopyDatabase();
                        break;

                }
            }
            catch
            {
                _result = DistResult.Error;
                throw;
            }
            // Reached only when the merge returned without throwing. Per-table insert failures are
            // logged, not thrown, so Updated does not mean every table was copied.
            _result = DistResult.Updated;
        
        
        }


        #endregion

        #region LV Master Functions
        /// <summary>
        /// Follows the same prepare, update, insert, finish sequence as ProcessPartsBook. The
        /// finally block closes the log and any connection still open, whether or not the merge
        /// finished.
        /// </summary>
        private void ProcessCYVEVIAFab()
        {
            try
            {
                // open the filess to process and backup existing database
                PrepDB();

                // update user tables
                UpdateCYVEVIAFab();

                // insert user tables
                InsertCYVEVIAFab();

                // close the files and set them for distribution.
                FinishDB();
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, true);
                throw;

            }
            finally
            {
                CloseLogFile();
                CloseDB();
            }
        
        }

        private void InsertCYVEVIAFab()
        {
            string theTable = "";
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _newConn;

            // find all fields from linked database and insert
            WriteLog("Loading User Created Data");
            DataSet ds = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, "SELECT * FROM tblCopyUserData where TableType='I' or TableType = 'A' ORDER BY InsertOrder");
            string cmdText = "";
            string txtFields = "";
            string db = "";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                theTable = row["TableName"].ToString();
                txtFields = BuildInsertSelectString(theTable);
                // For table tblItem this yields [MS Access;Database=<production
                // path>;PWD=<password>;].tblItem, which Jet opens inside the insert statement.
                db = string.Format("[MS Access;Database={0};PWD={1};].{2}", _prodDBPath, _dbpwd, theTable);

                // check type
                if(row["TableType"].ToString().ToLower() == "a")
                {
                    // append. Delete all from imoprt and append
                    DeleteTableContents(theTable);
                    cmdText = string.Format("insert into {0} {1} from {2}", theTable, txtFields, db);
                }
                else
                {
                   // With CodeField ItemCode the filter reads ItemCode>=10000000, so only
                   // user-created codes are copied across.
                   cmdText = string.Format("insert into {0} {1} from {2} where {3}>={4}", theTable, txtFields, db, row["CodeField"].ToString(),USER_PART );
                }
               
                try
                {
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    WriteLog("Inserted " + theTable);
                }
                catch (Exception ex)
                {
                    WriteLog(ex.Message, true);
                }
            }
        
        }
        #endregion

        #region PartsBook functions
        /// <summary>
        /// Order matters. UpdatePartsBook links the production tables and refreshes the shipped
        /// rows before InsertPartsBook adds user rows, and FinishDB must run after both so the
        /// archived and replaced files are complete.
        /// </summary>
        private void ProcessPartsBook()
        {
            try
            {
                // open the filess to process and backup existing database
                PrepDB();

                // update user tables
                UpdatePartsBook();

                // insert user tables
                InsertPartsBook();

                // close the files and set them for distribution.
                FinishDB();
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, true);
                throw;

            }
            finally
            {
                CloseLogFile();
                CloseDB();
            }
        }
        /// <summary>
        /// Closes and clears only the connections that are still open. After FinishDB has closed
        /// them this does nothing, so every finally block can call it.
        /// </summary>
        private void CloseDB()
        {
            if (_prodDBConn != null && _prodDBConn.State == ConnectionState.Open)
            {
                _prodDBConn.Close();
                _prodDBConn = null;
            }


            if (_newConn != null && _newConn.State == ConnectionState.Open)
            {
                _newConn.Close();
                _newConn = null;
            }

        }

        #endregion

        #region LV Master functions
        /// <summary>
        /// Errors are logged and rethrown, so the caller sets the result to Error.
        /// </summary>
        private void UpdateLVMaster()
        {
            // Clears the listed tables in the shipped copy, then refills them from production. The
            // finally block closes the log and connections whether or not this finishes.
            try
            {
                // open the filess to process and backup existing database
                StartLVMaster();

                // delete tables
                DeleteLVMaster();

                // insert tables
                InsertLVMaster();

                // close the files and set them for distribution.
                FinishLVMaster();

            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, true);
                throw;
            }
            finally
            {
                CloseLogFile();
                CloseDB();
            }
        }

        /// <summary>
        /// Clearing the field leaves WriteLog reporting only to the progress callback.
        /// </summary>
        private void CloseLogFile()
        {
            if (_logFile != null)
            {

                _logFile.Close();
                _logFile = null;
            }

        
        }
        /// <summary>
        /// Empties every active table named in tblTableList of the shipped copy, ordered by
        /// tablegroup and then deleteOrder, so the list decides which tables go first.
        /// </summary>
        private void DeleteLVMaster()
        {
            string theTable = "";
            // finfd all tables from linked database and delete contents

            DataSet ds = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, "SELECT * FROM tblTableList where active = true ORDER BY tablegroup,deleteOrder");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                theTable = row["TableName"].ToString();
                DeleteTableContents(theTable);


            }
        
        }

        /// <summary>
        /// Same steps as PrepDB: the shipped file is copied over a fixed temp name, both files are
        /// opened with the current password, and the log is started.
        /// </summary>
        private void StartLVMaster()
        {

            // Fixed name in the user's temp folder; any leftover file of that name is overwritten
            // by the copy below.
            _tempDBPath = Path.Combine(Path.GetTempPath(), "TempDist.mdb");

            _prodDBPath = _currentSource.CurrentProdPath;


            // copy the production app to the temp location
            File.Copy(_currentSource.FullDistPath, _tempDBPath, true);

            // connect to both of the dbs
            _newConn = new OleDbConnection(DBGeneral.ConnectionStringAccess(_tempDBPath, _dbpwd));
            _newConn.Open();
            _prodDBConn = new OleDbConnection(DBGeneral.ConnectionStringAccess(_prodDBPath, _dbpwd));
            _prodDBConn.Open();

            OpenLogFile();


        }

        /// <summary>
        /// Copies every active listed table from production into the shipped copy, ordered by
        /// TableGroup and InsertOrder. Each table is cleared again just before its insert, so the
        /// shipped rows are replaced entirely by production's. Only columns both files share are
        /// copied. A failed insert is logged and the next table follows.
        /// </summary>
        private void InsertLVMaster()
        {
            string theTable = "";
            string txtFields="";
            string db="";
            string cmdText="";

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _newConn;

            // find all fields from linked database and insert
            WriteLog("Loading User Created Data");
            DataSet ds = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, "SELECT * FROM tblTableList where active = true ORDER BY TableGroup,InsertOrder");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                theTable = row["TableName"].ToString();
                txtFields = BuildInsertSelectString(theTable);
                db = string.Format("[MS Access;Database={0};PWD={1};].{2}", _prodDBPath, _dbpwd, theTable);
                // delete from local
                DeleteTableContents(theTable);


                cmdText = string.Format("insert into {0} {1} from {2}", theTable, txtFields, db);
                try
                {
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    WriteLog("Inserted " + theTable);
                }
                catch (Exception ex)
                {
                    WriteLog(ex.Message, true);
                }


            }

        }

        /// <summary>
        /// Empties one table in the shipped copy. For tblpgSection, rows with a parentSectionID are
        /// deleted before the rest. Before tblDiscountPercent is emptied, every
        /// tblitem.DiscountCodeID is set to null. Names are matched case-insensitively. Any error
        /// is swallowed, so a table that cannot be cleared is left as it is and the insert still
        /// follows.
        /// </summary>
        private void DeleteTableContents(string theTable)
        {
            string cmdText = "";
            try
            {
                if (theTable.ToLower() == "tblpgsection")
                {
                    string sql = "delete * from tblpgSection where parentSectionID is not null";
                    AccessHelper.ExecuteNonQuery(_newConn, CommandType.Text, sql);
                }

                if (theTable.ToLower() == "tbldiscountpercent")
                {
                    cmdText = "update tblitem set DiscountCodeID=null";
                    AccessHelper.ExecuteNonQuery(_newConn, CommandType.Text, cmdText);

                }
                cmdText = "delete * from " + theTable;
                AccessHelper.ExecuteNonQuery(_newConn, CommandType.Text, cmdText);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Both connections are closed first so the files can be copied. Production is archived and
        /// then overwritten by the temp copy. The temp file is deleted after a five-second wait,
        /// with one immediate retry if that fails.
        /// </summary>
        private void FinishLVMaster()
        {


            // close conns
            _newConn.Close();
            _prodDBConn.Close();

            // determine name for production backup
            string fileName = Path.GetFileName(_prodDBPath);
            
            // Parts.mdb becomes Parts<month>-<day>-<year>.mdb, with unpadded numbers, beside the
            // original; a second run on the same day overwrites that day's backup.
            string backupPath = _prodDBPath.Replace(fileName, Path.GetFileNameWithoutExtension(_prodDBPath) + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString() + "-" + DateTime.Today.Year.ToString() + ".mdb");
            
            // archive production
             File.Copy(_prodDBPath, backupPath, true);

            // set up distrubtion
            File.Copy(_tempDBPath, _prodDBPath, true);

            try
            {
                System.Threading.Thread.Sleep(5000);
                File.Delete(_tempDBPath);
            }
            catch
            {
                File.Delete(_tempDBPath);
            }
        }


        /// <summary>
        /// Sets up a merge. The shipped file, not production, is copied over a fixed temp name, and
        /// that temp copy is what later steps modify. Both files are then opened with the password
        /// GoodVersion chose, and the log is opened.
        /// </summary>
        private void PrepDB()
        {

            _tempDBPath = Path.Combine(Path.GetTempPath(), "TempDist.mdb");

            _prodDBPath = _currentSource.CurrentProdPath;


            // copy the production app to the temp location
            File.Copy(_currentSource.FullDistPath, _tempDBPath, true);

            // connect to both of the dbs
            _newConn = new OleDbConnection(DBGeneral.ConnectionStringAccess(_tempDBPath, _dbpwd));
            _newConn.Open();
            _prodDBConn = new OleDbConnection(DBGeneral.ConnectionStringAccess(_prodDBPath, _dbpwd));
            _prodDBConn.Open();

            OpenLogFile();


        }

        /// <summary>
        /// The log sits beside the shipped file and is named from year, month and day without
        /// padding. Opening with append false means a second run on the same day replaces that
        /// day's log.
        /// </summary>
        private void OpenLogFile()
        {
            _logPath = Path.Combine(Path.GetDirectoryName(_currentSource.FullDistPath),"DBUpdateLog_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() +".log");
            _logFile = new StreamWriter(_logPath, false);
            WriteLog("Starting Database Update of " + _prodDBPath);
        }



        #endregion

        private void InsertPartsBook()
        {
            string theTable = "";
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = _newConn;

            // find all fields from linked database and insert
            WriteLog("Loading User Created Data");
            DataSet ds = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, "SELECT * FROM tblCopyUserData where TableType='I' or TableType = 'A' ORDER BY InsertOrder");
            string cmdText = "";
            string txtFields = "";
            string db = "";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                theTable = row["TableName"].ToString();
                txtFields = BuildInsertSelectString(theTable);
                db = string.Format("[MS Access;Database={0};PWD={1};].{2}", _prodDBPath, _dbpwd, theTable);

                // check type
                if (row["TableType"].ToString().ToLower() == "a")
                {
                    // append. Delete all from imoprt and append
                    DeleteTableContents(theTable);
                    cmdText = string.Format("insert into {0} {1} from {2}", theTable, txtFields, db);
                }
                else
                {
                    cmdText = string.Format("insert into {0} {1} from {2} where {3}>={4}", theTable, txtFields, db, row["CodeField"].ToString(), USER_PART);
                }

                try
                {
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    WriteLog("Inserted " + theTable);
                }
                catch (Exception ex)
                {
                    WriteLog(ex.Message, true);
                }
            }

        }
 
        private void WriteLog(string message)
        {
            WriteLog(message, false);

        }
        /// <summary>
        /// The progress callback gets the bare message; only the file line is timestamped and, for
        /// errors, flagged. Before OpenLogFile or after CloseLogFile, only the callback sees the
        /// message.
        /// </summary>
        private void WriteLog(string message, bool isError)
        {
            if (_progress != null)
                _progress(message);

            if (_logFile != null)
            {
                message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message;
                if (isError)
                {
                    _logFile.WriteLine("****** ERROR ******** " + message);
                }
                else
                {
                    _logFile.WriteLine(message);
                }

            }

        }


        /// <summary>
        /// Shared columns A and B give "( [A],[B] )  select [A],[B]", which the callers wrap as
        /// insert into T ... from the production table.
        /// </summary>
        private string BuildInsertSelectString(string theTable)
        {
            string flds = BuildFieldString(theTable);
            return "( " + flds + " )  select " + flds;

        }
        #region Helper Functions

        /// <summary>
        /// Fetching at most one row is enough to learn the column names of the same table in
        /// production and in the shipped copy. The table must exist in both, or the query throws.
        /// </summary>
        private void BuildColumnLists(string tableName, ref Hashtable importColumns, ref Hashtable outputColumns)
        {
            // read production DB
            string sql = "select top 1 * from " + tableName;
            DataTable tbl = AccessHelper.ExecuteDataset(_prodDBConn, CommandType.Text, sql).Tables[0];
            foreach (DataColumn col in tbl.Columns)
            {
                outputColumns.Add(col.ColumnName, col.ColumnName);

            }



            tbl = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, sql).Tables[0];
            foreach (DataColumn col in tbl.Columns)
            {
                importColumns.Add(col.ColumnName, col.ColumnName);

            }

        }




        /// <summary>
        /// Probes the new link by selecting from it, up to 20 attempts 500 ms apart (about ten
        /// seconds). After that it throws ApplicationException naming the table.
        /// </summary>
        private void EnsureLinkedTableAvailable(string table)
        {
            int tryCount = 0;

            // will retry 20 times
            while (tryCount < 20)
            {
                try
                {
                    DataTable tbl = AccessHelper.ExecuteDataset(_newConn, CommandType.Text, "select top 1 'a' from " + table).Tables[0];

                    tbl.Dispose();
                }
                catch
                {
                    tryCount += 1;
                    Thread.Sleep(500);
                    continue;
                    
                }
                return;
            }
            throw new ApplicationException("Error checking the linked table " + table );

        }

        /// <summary>
        /// Keeps only the columns present in both files, bracketed and comma-separated. Hashtable
        /// key order is not defined, but the same string serves both sides of the insert, so the
        /// columns line up. With no shared columns the result is empty and the insert built from it
        /// fails.
        /// </summary>
        private string BuildFieldString(string tableName)
        {
            string returnValue = "";
            Hashtable importColumns = new Hashtable();
            Hashtable outputColumns = new Hashtable();
            string commaValue = "";

            BuildColumnLists(tableName, ref importColumns, ref outputColumns);

            // loop columns
            foreach (string colName in importColumns.Keys)
            {

                if (outputColumns.ContainsKey(colName))
                {
                    returnValue += commaValue + "[" + colName + "]";
                    commaValue = ",";


                }


            }
            importColumns = null;
            outputColumns = null;

            return returnValue;
        }

        #endregion


        #region CYVEVIA Fab

        private void UpdateCYVEVIAFab() { }
        #endregion
        #region Parts book Functions
        /// <summary>
        /// Links production tblItem and tblItemDetail into the shipped copy as tblItemImport and
        /// tblItemDetailImport through ADOX. It then copies user-editable fields from production
        /// onto matching rows with codes below 10000000. Rows at or above that code are left for
        /// InsertPartsBook.
        /// </summary>
        private void UpdatePartsBook()
        {

            // create a linked table in the temp to the prod db
            Catalog catProds = new Catalog();
            Connection connTemp = new Connection();

            // ADOX needs its own ADODB connection: Jet 4.0 with the same password as the OleDb
            // connections.
            string connstr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + _tempDBPath + " ;Jet OLEDB:Database Password=" + _dbpwd;

            connTemp.Open(connstr, "", "", 0);

            try
            {
                catProds.ActiveConnection = connTemp;

                // build linked tables
                LinkTable("tblItem", catProds);
                // A new link may not be usable straight away, so each one is probed before the
                // next step.
                EnsureLinkedTableAvailable("tblItemImport");

                LinkTable("tblItemDetail", catProds);
                EnsureLinkedTableAvailable("tblItemDetailImport");
            }
            finally
            {
                // delete link to temp database
                catProds = null;
                // The ADODB connection is closed before the updates, and on a failed link, so the
                // link definitions are written and only the OleDb connection holds the file.
                connTemp.Close();
                connTemp = null;
            }

            // update the items tbl


            string cmd = "UPDATE tblItem INNER JOIN tblItemImport ON tblItem.ItemCode = tblItemImport.ItemCode " + "  SET tblItem.DiscountOverRide = tblItemImport.DiscountOverRide,tblItem.NYCSheet = tblItemImport.NYCSheet, tblItem.AdobePDF = tblItemImport.AdobePDF, tblItem.CSFMSheet = tblItemImport.CSFMsheet, tblItem.Comments = tblItemImport.comments  WHERE (((tblItem.ItemCode)<10000000));";
            // Runs on the OleDb connection to the temp copy, which sees the link tables written
            // through ADODB.
            AccessHelper.ExecuteNonQuery(_newConn, CommandType.Text, cmd);
            WriteLog("UPDATED USER DATA FOR tblItem");



            // Matches on both ItemCode and ItemSize, then overwrites the base cost and the five
            // price, five labor and five tech labor values.
            cmd = "UPDATE tblItemDetail INNER JOIN tblItemDetailImport ON (tblItemDetail.ItemSize = tblItemDetailImport.ItemSize) AND (tblItemDetail.ItemCode = tblItemDetailImport.ItemCode) SET tblItemDetail.BaseCost = tblItemDetailImport.BaseCost,tblItemDetail.Price1 = tblItemDetailImport.price1, tblItemDetail.Price2 = tblItemDetailImport.price2, tblItemDetail.Price3 = tblItemDetailImport.price3, tblItemDetail.Price4 = tblItemDetailImport.price4, tblItemDetail.Price5 = tblItemDetailImport.price5, tblItemDetail.Labor1 = tblItemDetailImport.labor1, tblItemDetail.Labor2 = tblItemDetailImport.labor2, tblItemDetail.Labor3 = tblItemDetailImport.labor3, tblItemDetail.Labor4 = tblItemDetailImport.labor4, tblItemDetail.Labor5 = tblItemDetailImport.labor5, tblItemDetail.TechLabor1 = tblItemDetailImport.TechLabor1, tblItemDetail.TechLabor2 = tblItemDetailImport.Techlabor2, tblItemDetail.TechLabor3 = tblItemDetailImport.Techlabor3, tblItemDetail.TechLabor4 = tblItemDetailImport.Techlabor4, tblItemDetail.TechLabor5 = tblItemDetailImport.Techlabor5  WHERE (((tblItemDetail.ItemCode)<10000000));";
            AccessHelper.ExecuteNonQuery(_newConn, CommandType.Text, cmd);
            WriteLog("UPDATED USER DATA FOR tblItemDetail");

        }
        #endregion


        /// <summary>
        /// Closes both connections so the files can be copied, then archives production as
        /// &lt;name&gt;&lt;month&gt;-&lt;day&gt;-&lt;year&gt;.mdb beside it, overwriting a same-day
        /// backup. It then replaces production with the merged temp copy and deletes the temp file.
        /// A failure here propagates to the calling Process method, which logs it.
        /// </summary>
        private void FinishDB()
        {

            // close conns
            _newConn.Close();
            _prodDBConn.Close();

            // determine name for production backup
            string fileName = Path.GetFileName(_prodDBPath);
            string backupPath = _prodDBPath.Replace(fileName, Path.GetFileNameWithoutExtension(_prodDBPath) + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString() + "-" + DateTime.Today.Year.ToString() + ".mdb");
            
            
            // archive production
             File.Copy(_prodDBPath, backupPath, true);
            WriteLog("ARCHIVED OLD DATABASE TO " + backupPath);

            // set up distrubtion
            File.Copy(_tempDBPath, _prodDBPath, true);
            File.Delete(_tempDBPath);

            WriteLog("DISTRIBUTION COMPLETED");


        }
 
        #region Write DB functions
        /// <summary>
        /// Overwrites production with the shipped file; the target folder must already exist.
        /// </summary>
        private void CopyDatabase()
        {
            File.Copy(_currentSource.FullDistPath, _currentSource.CurrentProdPath, true);

        }



        #endregion

        #region Initialization
        /// <summary>
        /// Sets the password for the source's type, opens both files, runs the stored query
        /// qGetVersion in each and compares the ReleaseDate of the first row. Returns true when
        /// production's date is equal or later, so equal dates mean no update. An empty result or
        /// missing file throws to the caller, and the finally block closes whichever connections
        /// opened.
        /// </summary>
        private bool GoodVersion()
        {
            // dist - connection
            string distDBPath = _currentSource.FullDistPath;
            string prodDBPath = _currentSource.CurrentProdPath;
            OleDbConnection distDBConn = new OleDbConnection();
            OleDbConnection prodDBConn = new OleDbConnection();


            // set up password
            switch (_currentSource.DistributionType)
            {
                case DistributionType.QUOTIFIER_MASTER:
                    _dbpwd = "<MASTER_DB_PASSWORD>";
                    break;
                case DistributionType.QUOTIFIER_PARTS :
                    _dbpwd = "<PARTS_DB_PASSWORD>";
                    break;
                case DistributionType.QUOTIFIER_PROJECT:
                    _dbpwd = "";
                    break;
                case DistributionType.CYVEVIA_FAB:
                    _dbpwd = "";
                    break;
            }

            try
            {
                distDBConn.ConnectionString = DBGeneral.ConnectionStringAccess(distDBPath, _dbpwd);
                distDBConn.Open();
                prodDBConn.ConnectionString = DBGeneral.ConnectionStringAccess(prodDBPath, _dbpwd);
                prodDBConn.Open();

                DataSet distDS = AccessHelper.ExecuteDataset(distDBConn, "qGetVersion");
                DataSet prodDS = AccessHelper.ExecuteDataset(prodDBConn, "qGetVersion");

                DateTime distVersion = Convert.ToDateTime(distDS.Tables[0].Rows[0]["ReleaseDate"]);
                DateTime prodVersion = Convert.ToDateTime(prodDS.Tables[0].Rows[0]["ReleaseDate"]);
                // ProdVersion therefore reports the shipped release date after every check.
                _prodVersion = distVersion;
                return prodVersion >= distVersion;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (distDBConn.State == ConnectionState.Open)
                {
                    distDBConn.Close();
                }
                if (prodDBConn.State == ConnectionState.Open)
                {
                    prodDBConn.Close();
                }
            }

        }

        /// <summary>
        /// Throws ApplicationException, with Source set, when the shipped file is missing under
        /// ROOT_FOLDER. Nothing is copied or opened before this check.
        /// </summary>
        private void ValidateProperties()
        {
            string distFile = Path.Combine(ROOT_FOLDER, _currentSource.DistDatabase);
            if (!File.Exists(distFile))
            {
                ApplicationException ex = new ApplicationException("Distribution Database not found - " + distFile);
                ex.Source = "Validate Properties";
                throw ex;

            }

        }


        /// <summary>
        /// Copies without overwrite. It is called only when production is absent, and the
        /// production folder must already exist.
        /// </summary>
        private void DistributeDatabase()
        {

            File.Copy(Path.Combine(ROOT_FOLDER,_currentSource.DistDatabase), _currentSource.CurrentProdPath);

        }
        #endregion




        #region link functions

        /// <summary>
        /// Errors are ignored, so a first run with no earlier link carries on.
        /// </summary>
        private void DeleteLinkedTable(string tableName, Catalog newDB)
        {
            try
            {
                newDB.Tables.Delete(tableName);
            }
            catch (Exception)
            {
            }

        }




        /// <summary>
        /// Creates a Jet link table named tableName plus "Import" in the catalog's database,
        /// pointing at the same table in the production file with the current password. Any
        /// existing link of that name is dropped first, so the target path is refreshed on each
        /// run.
        /// </summary>
        private void LinkTable(string tableName, Catalog cat)
        {

            Table link = new Table();

            DeleteLinkedTable(tableName + "Import", cat);

            link.Name = tableName + "Import";
            link.ParentCatalog = cat;

            link.Properties["Jet OLEDB:Create Link"].Value = true;
            link.Properties["Jet OLEDB:Link Provider String"].Value = "MS Access;Pwd=" + _dbpwd;
            link.Properties["Jet OLEDB:Link Datasource"].Value = _currentSource.CurrentProdPath;
            link.Properties["Jet OLEDB:Remote Table Name"].Value = tableName;
            cat.Tables.Append(link);
            cat.Tables.Refresh();

            link = null;


        }

        #endregion

	}//end class

    #region DistributionSource Class

    /// <summary>
    /// Describes one shipped database and where its production copy lives. The pointer settings
    /// locate production either through a registry value or through a folder relative to the
    /// application.
    /// </summary>
    public class DistributionSource
    {

        public enum PointerTypes
        {
            REGISTRY = 1,
            LOCAL = 2
        }

        // backing vars
        private string _distDatabase;
        private string _prodDatabase;
        private string _pointerPath;
        private string _pointerValue;
        /// <summary>
        /// Defaults to REGISTRY, so a source with no PointerType element resolves through the
        /// registry.
        /// </summary>
        private PointerTypes _pointerType = PointerTypes.REGISTRY;
        private bool _pointerPathExists;
        /// <summary>
        /// Set once a resolution succeeds; until then, each pointer setter tries again.
        /// </summary>
        private bool _pointerSet;
        private string _currentProdPath = "";
        private CYVEVIADistMgr.DistributionType _distributionType;

        public CYVEVIADistMgr.DistributionType DistributionType
        {
            get { return _distributionType; }
            set { _distributionType = value; }
        }

        public string DistDatabase
		{
			get{return _distDatabase;}
			set{_distDatabase = value;}
		
		}
		
		/// <summary>
		/// Never read from or written to XML; it is filled by SetPointerPath with the registry
		/// value or with the shipped name minus "Dist".
		/// </summary>
		[XmlIgnore]
		public string ProdDatabase
		{
			get{return _prodDatabase;}
			set{_prodDatabase = value;}
		}

		/// <summary>
		/// The path and value setters run SetPointerPath once both fields are present, and the type
		/// setter once the path is present. Resolution therefore happens during XML
		/// deserialization, using whatever type has been read so far. A failed registry lookup
		/// leaves _pointerSet false, so a later PointerType of LOCAL resolves again.
		/// </summary>
		public string PointerPath
		{
			get{return _pointerPath;}
			set
            {
                _pointerPath = value;
                if (_pointerValue != null && ! _pointerSet)
                {
                    SetPointerPath();
                }
            }
		}
		
		public string PointerValue
		{
			get{return _pointerValue;}
			set
            {
                _pointerValue = value;
                if (_pointerPath != null && !_pointerSet )
                {
                    SetPointerPath();
                }
            }
		
		}

        public PointerTypes PointerType
        {
            get { return _pointerType; }
            set
            {
                _pointerType = value;
                if (_pointerPath != null && !_pointerSet)
                {
                    SetPointerPath();
                }
            }

        }

        [XmlIgnore]
        public bool PointerPathExists
        {
            get { return _pointerPathExists; }
        
        }

        /// <summary>
        /// Falls back to FullDefaultProdPath when no pointer gave a path, and caches it. After
        /// that, a change to ROOT_FOLDER no longer affects this source.
        /// </summary>
        [XmlIgnore]
        public string CurrentProdPath
        {
            get
            {
                
                if(_currentProdPath == "")
                {
                    _currentProdPath = FullDefaultProdPath;
                }
            
                return _currentProdPath;
            
            }
            set
            {
                _currentProdPath = value;
            }
        
        }


        /// <summary>
        /// Relative names resolve under ROOT_FOLDER; Path.Combine returns an absolute name
        /// unchanged.
        /// </summary>
        public string FullDistPath
        {
            get
            {
                
                return Path.Combine(CYVEVIADistMgr.ROOT_FOLDER, _distDatabase);
                
            }
        
        }


        public string FullDefaultProdPath
        {
            get
            {
               
                return Path.Combine(CYVEVIADistMgr.ROOT_FOLDER, _prodDatabase);
            }
        
        }

 
		#region public Functions
			
			/// <summary>
			/// Resolves the production path. For REGISTRY, it reads the named value under the
			/// local-machine key; if the value exists it becomes both the current and the default
			/// production path, otherwise nothing changes. For LOCAL, the production name is the
			/// shipped name with "Dist" removed, so qpDist.mdb gives qp.mdb.
			/// </summary>
			internal void SetPointerPath()
			{
                _pointerPathExists = false;
			    
				// get pointer
				switch(_pointerType)
				{
					case PointerTypes.REGISTRY:
                    RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_pointerPath);
                    try
                    {
                        if(key != null)
                        {
                            if(key.GetValue(_pointerValue) != null)
                            {
                                _pointerPathExists = true;
                                _pointerSet = true;
                                _currentProdPath = key.GetValue(_pointerValue).ToString();      
                                _prodDatabase = _currentProdPath;
                            }

                        }


                    }
                    finally
                    {
                        if(key != null)
                            key.Dispose();
                    }
                    break;
               
					case PointerTypes.LOCAL:

                    // Replace is case-sensitive and removes every occurrence of "Dist".
                    _prodDatabase = _distDatabase.Replace("Dist", "");
                    // An empty pointer path leaves _currentProdPath empty, so CurrentProdPath
                    // falls back to ROOT_FOLDER plus the derived name.
                    if (_pointerPath != "")
                    {
                        _pointerPathExists = true;
                        
                        // check for all users path
                        if (_pointerPath.IndexOf("[ProgramData]") >= 0)
                        {
                            // This also moves the shared ROOT_FOLDER, so the shipped and default
                            // paths of every source now resolve under the expanded folder.
                            CYVEVIADistMgr.ROOT_FOLDER = _pointerPath.Replace("[ProgramData]", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                            _currentProdPath = Path.Combine(_pointerPath.Replace("[ProgramData]", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)), _prodDatabase);
                        }
                        else
                        {
                            // A relative pointer path sits under ROOT_FOLDER: pointer Data and
                            // name qp.mdb give ROOT_FOLDER\Data\qp.mdb.
                            _currentProdPath = Path.Combine(CYVEVIADistMgr.ROOT_FOLDER, _pointerPath, _prodDatabase);
                        }
                    }
                    // Marked resolved even when the pointer path was empty, so later setters do
                    // not retry.
                    _pointerSet = true;

                    break;
				
				}
			
			}
		

		#endregion

    }

    #endregion

}//end namespace
