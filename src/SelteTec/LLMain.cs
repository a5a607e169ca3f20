/*
 * Holds the tray program's shared static state: a cache of lookup tables read from the fire list
 * database, a lazily created file watcher and the system tray. Initialize runs first. It may check
 * for updates, then distributes the database, and then either warns that the parts book is missing
 * or relinks tables to it. It stops early if the fire list file is missing, and otherwise loads
 * the cache once. LoadCache checks the fire list version, which can set FirstTime and prompt a
 * part number update, then copies each query result into the cache under a LookupTable member's
 * name for Lookup to read.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using LinkCommon;
using C1.Win.C1TrueDBGrid;
using Teldazo.Windows;
using Teldazo.General;
using Teldazo.Access;
using Teldazo.AccessADO;


namespace SelteTec
{
    public static class LLMain
    {
        #region Constants

        /// <summary>
        /// Passed to the update client with UPDATE_PRODUCT_ID on every CheckUpdate call.
        /// </summary>
        private const int UPDATE_VERSION_ID = 1;
        private const int UPDATE_PRODUCT_ID = 1;

        #endregion

        #region Members

        /// <summary>
        /// Stays null if the fire list is unavailable or Initialize returns early, and Lookup then
        /// throws.
        /// </summary>
        private static DataSet _cache;

        private static Watcher _watcher;

        private static SystemTray _tray;

        #endregion

        #region Enums

        /// <summary>
        /// Lookup uses each member's ToString() as the cache table name, so a renamed member must
        /// match the TableName set in LoadCache.
        /// </summary>
        public enum LookupTable
        {
            COLOR,
            FINISH,
            FL_END_OP,
            CYVEVIA_END_TYPE,
            CYVEVIA_SIZE,
            OUTLET
        }

        #endregion

        #region Initialize

        internal static void Initialize()
        {
            // Startup checks run in quiet mode; only a manual call passes false.
            if (LinkCommon.Options.Instance.CheckForUpdates)
                CheckUpdate(true);

            LCMain.DistributeDatabase();

            if (!LinkCommon.Options.Instance.PartsAvailable)
            {
                MessageBox.Show("The parts book was not found. It was expected to be at " +
                    LinkCommon.Options.Instance.PartsPath + ".\r\n\r\n" +
                    "To set the parts location, use the Options screen. You will not be able to process any listing files until this is resolved.",
                    "No Parts Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                TeldazoAccessADO.RelinkTables(LinkCommon.Options.Instance.FireListCYVEVIAPath, "", LinkCommon.Options.Instance.PartsPath, "<DB_PASSWORD>");
            }

            // Returning here skips LoadCache, so the cache stays null for this run.
            if (LinkCommon.Options.Instance.FireListAvailable &&
                !File.Exists(LinkCommon.Options.Instance.FireListCYVEVIAPath))
            {
                MessageBox.Show(LinkCommon.Options.Instance.FireListCYVEVIAPath + " was not found.");
                return;
            }

            // The cache is loaded at most once per process; later Initialize calls keep the
            // existing tables.
            if (_cache == null)
            {
                LoadCache();
            }
        }

        #endregion

        #region Properties

        internal static SystemTray Tray
        {
            get { return _tray; }
            set { _tray = value; }
        }

        #endregion
        
        #region Update WS

        public static void CheckUpdate(bool quiet)
        {
            try
            {
                UpdateServiceClient.UpdateClient updateClient = new UpdateServiceClient.UpdateClient(
                    UPDATE_VERSION_ID, UPDATE_PRODUCT_ID);

                UpdateServiceClient.UpdateClient.CheckType checkType =
                    quiet ? UpdateServiceClient.UpdateClient.CheckType.Quiet :
                    UpdateServiceClient.UpdateClient.CheckType.Manual;

                updateClient.CheckUpdate(checkType);
            }
            catch (Exception ex)
            {
                // Update errors are shown but not rethrown, so startup goes on.
                FLGeneral.ErrorMessageBox("Could not check for updates:", ex);
            }
        }

        #endregion

        #region Lookup

        /// <summary>
        /// This throws if the cache never loaded. It returns null for CYVEVIA_SIZE and OUTLET when
        /// the parts book was unavailable at load time.
        /// </summary>
        public static DataTable Lookup(LookupTable table)
        {
            // A table missing from the cache gives null from the DataSet name indexer rather than
            // an exception.
            return _cache.Tables[table.ToString()];
        }

        #endregion

        internal static Watcher Watcher
        {
            get
            {
                // Created on first read; setting null makes the next read build a fresh Watcher.
                if (_watcher == null)
                    _watcher = new Watcher();

                return _watcher;
            }
            set
            {
                _watcher = value;
            }
        }

        #region Cache

        private static void LoadCache()
        {
            if (LinkCommon.Options.Instance.FireListAvailable)
            {
                string conn = DBGeneral.ConnectionStringAccess(LinkCommon.Options.Instance.FireListCYVEVIAPath);
                string cmd = "";

                //validate filelist version before import.
                CheckFireListVersion(conn);
                
                // The prompt appears only on a first run or a newer fire list, with local part
                // numbers on, a non-generic fabricator and the parts book present.
                if (LinkCommon.Options.Instance.FirstTime &&
                    LinkCommon.Options.Instance.UseLocalPartNumbers &&
                    LinkCommon.Options.Instance.CurrentFabricator != Fabricator.Generic &&
                    LinkCommon.Options.Instance.PartsAvailable)
                {
                    if (MessageBox.Show(string.Format("The part numbers in your parts book need to be updated to the most recent {0} part numbers. Please confirm updating CYVEVIA Parts Book.",
                         LCMain.FabList[LinkCommon.Options.Instance.CurrentFabricator].Name), "Update Part Numbers",
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        try
                        {
                            LCMain.CacheDS.InitializePartNumbers();

                            MessageBox.Show("Part numbers have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            FLGeneral.ErrorMessageBox("Error setting part numbers:", ex);
                        }
                    }
                }

                // Cleared and saved whether the user confirmed, cancelled or the update failed, so
                // the prompt returns only when a newer fire list version sets FirstTime again.
                if (LinkCommon.Options.Instance.FirstTime)
                {
                    LinkCommon.Options.Instance.FirstTime = false;
                    LinkCommon.Options.Instance.SaveOptions();
                }

                cmd = "select * from colors";
                DataSet tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                // A new DataSet is built on each load. Each table is copied because a DataTable
                // that already belongs to tempDS cannot be added to a second DataSet.
                _cache = new DataSet();
                _cache.Tables.Add(tempDS.Tables[0].Copy());
                // Tables are renamed by index, so these indexes depend on the order of the Add
                // calls above.
                _cache.Tables[0].TableName = "COLOR";

                cmd = "select * from finishes";
                tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                _cache.Tables.Add(tempDS.Tables[0].Copy());
                _cache.Tables[1].TableName = "FINISH";

                cmd = "select * from EndOps";
                tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                _cache.Tables.Add(tempDS.Tables[0].Copy());
                _cache.Tables[2].TableName = "FL_END_OP";

                cmd = "select * from tblLUEndType";
                tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                _cache.Tables.Add(tempDS.Tables[0].Copy());
                _cache.Tables[3].TableName = "CYVEVIA_END_TYPE";

                // Without the parts book only four tables exist, and Lookup returns null for
                // CYVEVIA_SIZE and OUTLET.
                if (LinkCommon.Options.Instance.PartsAvailable)
                {
                    cmd = "select * from tblSizeTable";
                    tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                    _cache.Tables.Add(tempDS.Tables[0].Copy());
                    _cache.Tables[4].TableName = "CYVEVIA_SIZE";

                    cmd = "select * from Outlets";
                    tempDS = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);

                    _cache.Tables.Add(tempDS.Tables[0].Copy());
                    _cache.Tables[5].TableName = "OUTLET";
                }

            }
        }

        private static void CheckFireListVersion(string conn)
        {
            try
            {
                // Takes the row with the latest ReleaseDate as the current fire list version.
                string cmd = "select top 1 * from tblVersion order by ReleaseDate desc";
                DataSet dsVersion = AccessHelper.ExecuteDataset(conn, CommandType.Text, cmd);
                string fireListVersion = dsVersion.Tables[0].Rows[0]["Version"].ToString();


                // For example, fire list "2.1" against a stored "2.0" sets FirstTime and records
                // "2.1". A value with no minor part, such as "2", or an empty stored value makes
                // Version throw, and the catch below wraps that.
                if (new Version(fireListVersion) > new Version(LinkCommon.Options.Instance.LastFireListVersion))
                {
                    LinkCommon.Options.Instance.FirstTime = true;
                    // Not saved here; LoadCache saves it through SaveOptions once FirstTime is
                    // handled.
                    LinkCommon.Options.Instance.LastFireListVersion = fireListVersion;
                }

            }
            catch (Exception ex)
            {
                // LoadCache does not catch this, so it propagates out of Initialize to the caller.
                throw new ApplicationException("An error occurred checking the database version.", ex);
            }
        }

        #endregion
    }
}
