/*
 * Base class for list exports. It holds the list dataset bound to a source Access database, the
 * job and list area being exported, and the packaging and transfer settings. A derived Export
 * writes its file at TargetFilePath, then calls CreatePackage, which sets the package path, and
 * then TransferPackage, which uploads or emails that package. Progress from the dataset and from
 * these steps passes through OnProgressUpdate to the ProgressUpdate delegate. PrepDataset and
 * MaterialData read _jobNumber and _listAreaID, so those must be set first, as BOMExport's Export
 * does.
 */
using System;
using Teldazo.Windows;

namespace SelteTec
{
	public class ListExport
	{
		public enum PackageMethod
		{
			Zip = 0,
			Plain = 1
		}

		public enum PackageSettings
		{
			NoAction = 0,
			Package = 1,
			PackageAndSend = 2
		}
		private const string CYVEVIA_PW = "DB_PASSWORD_PLACEHOLDER";

		/// <summary>
		/// This is a public delegate field, not an event. OnProgressUpdate calls it only when a
		/// handler is attached.
		/// </summary>
		public System.EventHandler<ProgressEventArgs> ProgressUpdate;
		protected LinkCommon.TransferMethod _transferMethod;
		protected LinkCommon.Datasets.CYVEVIAListDS _cyveviaListDS;
		protected string _targetFile = "";
		protected string _sourceFilePath = "";
		protected string _jobNumber = "";
		protected int? _listAreaID = null;
		protected bool _includeNonParts;
		protected string _targetFilePath = "";
		protected string _packageFile = "";
		protected PackageSettings _packageSettings;
		protected PackageMethod _packageMethod;
		protected LinkCommon.LogFile _log = new LinkCommon.LogFile();
		protected bool _explodeHangers = false;
		protected bool _packageFabDb = false;
		protected bool _packagePartsDb = false;

		/// <summary>
		/// Subscribing here passes the dataset's own progress reports on to ProgressUpdate
		/// unchanged.
		/// </summary>
		public ListExport()
		{
			_cyveviaListDS = new LinkCommon.Datasets.CYVEVIAListDS(_log);
			_cyveviaListDS.ProgressUpdate += CYVEVIAProgressUpdate;
		}

		public ListExport(string sourceFile) : this()
		{
			SourceFilePath = sourceFile;
		}


		public virtual void Export(string jobNumber, int? listAreaID, bool includeNonParts)
		{
		}

		public void CYVEVIAProgressUpdate(object sender, ProgressEventArgs e)
		{
			OnProgressUpdate(e.ProgressValue, e.Caption);
		}

		public bool ExplodeHangers {
			get { return _explodeHangers; }
			set {
				_explodeHangers = value;
				if (_cyveviaListDS != null) _cyveviaListDS.ExplodeHangers = value;
			}
		}

		public LinkCommon.LogFile Log {
			get { return _log; }
		}

		public LinkCommon.Datasets.CYVEVIAListDS CurrentCYVEVIAListDS {
			get { return _cyveviaListDS; }
		}

		public virtual string TargetFile {
			get { return _targetFile; }
			set { _targetFile = value; }
		}

		public string PackageFile {
			get { return _packageFile; }
			set { _packageFile = value; }
		}

		public PackageSettings Package {
			get { return _packageSettings; }
			set { _packageSettings = value; }
		}

		public bool PackagePartsDb {
			get { return _packagePartsDb; }
			set { _packagePartsDb = value; }
		}

		public bool PackageFabDb {
			get { return _packageFabDb; }
			set { _packageFabDb = value; }
		}

		public string SourceFilePath {
			get { return _sourceFilePath; }
			set {
				_sourceFilePath = value;
				// Setting the path also points the dataset at the database, so it must not be set
				// before the constructor has created _cyveviaListDS.
				_cyveviaListDS.DBPath = _sourceFilePath;
			}
		}

		public LinkCommon.TransferMethod TransferMethod {
			get { return _transferMethod; }
			set { _transferMethod = value; }
		}

		/// <summary>
		/// Derived exports must override both accessors, because the base ones throw. CreatePackage
		/// and TransferPackage both read this property.
		/// </summary>
		public virtual string TargetFilePath 
		{
			get 
			{
				throw(new System.ApplicationException("This is an abstract property and must be overriden."));
			}
			set 
			{
				throw(new System.ApplicationException("This is an abstract property and must be overriden."));
			}
		}

		protected void OnProgressUpdate(int value, string caption)
		{
			if (ProgressUpdate == null) return;
			var progressArgs = new ProgressEventArgs(value, caption);
			ProgressUpdate(this, progressArgs);
		}

		/// <summary>
		/// Only FTP and EmailAndDownload do anything. Any other transfer method leaves the package
		/// where CreatePackage put it.
		/// </summary>
		protected virtual void TransferPackage()
		{
			switch (_transferMethod) {
				case LinkCommon.TransferMethod.FTP:
					OnProgressUpdate(98, "Uploading to FTP Site...");
					FTPPackage();
					// After an upload both the package and the export file are deleted; under
					// Plain packaging these are the same path. Without a package nothing was
					// uploaded, and the export file is kept.
					if (System.IO.File.Exists(_packageFile)) {
						System.IO.File.Delete(_packageFile);
						System.IO.File.Delete(TargetFilePath);
					}
					break;
				case LinkCommon.TransferMethod.EmailAndDownload:
					EmailPackage();
					break;
			}
		}

		private void EmailPackage()
		{
			// An address shorter than three characters, including an empty one, skips the email
			// without notice.
			if (LinkCommon.Options.Instance.FabEmail.Length < 3) return;

			string subject = "Listing Job " + _jobNumber;
			var oMsg = new Teldazo.MailClient.MapiMailMessage(subject);
			oMsg.Recipients.Add(LinkCommon.Options.Instance.FabEmail);
			oMsg.Files.Add(_packageFile);
			oMsg.ShowDialog();
		}

		/// <summary>
		/// NoAction returns without touching _packageFile, so its earlier value, or an empty
		/// string, remains. FTP then finds no file to upload.
		/// </summary>
		protected virtual void CreatePackage()
		{
			if (_packageSettings == PackageSettings.NoAction) return;

			// Plain makes the export file itself the package, with no copy.
			if (_packageMethod == PackageMethod.Plain) {
				_packageFile = TargetFilePath;
				return;
			}
			// The zip is placed beside the export (TargetFilePath, the temp folder for an FTP
			// FireList job) and takes its name from TargetFile, for example "bom.csv" gives "bom.zip".
			_packageFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(TargetFilePath), System.IO.Path.GetFileNameWithoutExtension(_targetFile) + ".zip");
			// A packaged fab database is compacted first, using the same password as MaterialData,
			// so the zip receives the compacted file.
			if (_packageFabDb) Teldazo.Access.TeldazoADOX.Compact(_sourceFilePath, CYVEVIA_PW);
			var oZip = new C1.C1Zip.C1ZipFile(_packageFile, true);
			// The export file is always added. The two databases are added only when their flags
			// are set.
			oZip.Entries.Add(TargetFilePath);
			if (_packageFabDb) oZip.Entries.Add(_sourceFilePath);
			if (_packagePartsDb)  oZip.Entries.Add(LinkCommon.Options.Instance.PartsPath);
		}
		
		private void FTPPackage()
		{
			// Nothing is uploaded if the package is missing.
			if (System.IO.File.Exists(_packageFile)) {
				// Connect runs before the try, so a failed connect throws without calling
				// Disconnect. Once connected, Disconnect runs even if login or upload throws.
				var ftp = new Teldazo.Download.FTP();
				ftp.Connect(LinkCommon.Options.Instance.FTPServer );
				try {
					ftp.Login(LinkCommon.Options.Instance.FTPUser , LinkCommon.Options.Instance.FTPPassword );				
					ftp.Upload(_packageFile, LinkCommon.Options.Instance.FTPFolder);
				} finally {
					ftp.Disconnect();
				}
			}
		}

		/// <summary>
		/// The list area part of a row filter; a null _listAreaID gives none, so every list area
		/// of the job is taken.
		/// </summary>
		protected string ListAreaFilter
		{
			// A list area of 7 gives " and ListAreaID=7", which is appended directly to a job
			// filter.
			get { return _listAreaID == null ? "" : " and ListAreaID=" + _listAreaID; }
		}

		/// <summary>
		/// Returns a copy of the dataset cut down to the current job and list area, and leaves
		/// _cyveviaListDS unchanged.
		/// </summary>
		protected LinkCommon.Datasets.CYVEVIAListDS PrepDataset()
		{
			var oCYVEVIAListDS = _cyveviaListDS.Copy() as LinkCommon.Datasets.CYVEVIAListDS;
			var dv = new System.Data.DataView();
			// When there is only one job row, nothing is deleted, even if that row belongs to
			// another job.
			if (oCYVEVIAListDS.Job.Count > 1) {
				dv.Table = oCYVEVIAListDS.Job;
				dv.RowFilter = "JobNumber<>'" + (_jobNumber ?? "").Replace("'", "''") + "'";
				// Each Delete drops the row out of the view, so Count falls until only matching
				// rows remain. With jobs A, B and C and _jobNumber B, A and C are deleted.
				while (dv.Count > 0) {
					dv.Delete(0);
				}
			}
			oCYVEVIAListDS.AcceptChanges();

			// A null _listAreaID keeps every list area.
			if (oCYVEVIAListDS.ListArea.Count > 1 && _listAreaID != null) {
				dv.Table = oCYVEVIAListDS.ListArea;
				dv.RowFilter = "ListAreaID<>" + _listAreaID;
				while (dv.Count > 0) {
					dv.Delete(0);
				}
			}
			oCYVEVIAListDS.SetDesignerControlValues();
			oCYVEVIAListDS.AcceptChanges();
			return oCYVEVIAListDS;
		}

		/// <summary>
		/// Reads material and hanger quantities for the job and list area into one DataSet named
		/// BOM. Both Fill calls target the adapter's default table, so hanger rows are appended
		/// after the grouped material rows. RodLengthText stays null for hanger rows because their
		/// query has no such column.
		/// </summary>
		public virtual System.Data.DataSet MaterialData()
		{
			System.Data.DataSet oDS = new System.Data.DataSet("BOM");
			string strSQL = "SELECT m.ItemCode AS CYVEVIAItemCode, m.ItemSize AS CYVEVIAItemSize, Sum(m.Quantity) AS Quantity, Min([ImperialSize]+ \" - \"+[m.Description]) AS Description, IIf([Materialcategory]=170,[Description2],\"\") AS RodLengthText, IIf([id].[PartNumber] Is Null,\"\",[id].[PartNumber]) AS PartNumber, Min(IIf(IsNull([BaseCost]),0,[BaseCost])) AS Cost,iif(m.IsGalvanized,1,0) as IsGalvanized, 0 as PreCutRodLength,\"0\" as LengthQty, 0 as Locked FROM (tbltempMaterial AS m INNER JOIN tblSizeTable AS s ON m.ItemSize = s.SizeID) INNER JOIN tblItemDetail AS id ON (m.ItemSize = id.ItemSize) AND (m.ItemCode = id.ItemCode)  WHERE m.JobNumber=? and m.ListAreaID=? and MaterialCategory<>120 GROUP BY m.ItemCode, m.ItemSize, IIf([id].[PartNumber] Is Null,\"\",[id].[PartNumber]), IIf([Materialcategory]=170,[Description2],\"\"),m.IsGalvanized;";
			string strConn = Teldazo.General.DBGeneral.ConnectionStringAccess(_sourceFilePath, CYVEVIA_PW);
			using (System.Data.OleDb.OleDbConnection oSrceConn = new System.Data.OleDb.OleDbConnection(strConn)) {
				try {
					oSrceConn.Open();
					var oCmd = new System.Data.OleDb.OleDbCommand(strSQL, oSrceConn);
					// OleDb binds ? placeholders by position, so parameters must be added in the
					// order the query uses them. The names are ignored.
					oCmd.Parameters.AddWithValue("@JobNumber", _jobNumber ?? "");
					oCmd.Parameters.AddWithValue("@ListAreaID", (object)_listAreaID ?? DBNull.Value);
					var oAdapter = new System.Data.OleDb.OleDbDataAdapter(oCmd);
					oAdapter.Fill(oDS);

					// Hanger parts are read ungrouped, one row per record with Source 0, with
					// IsGalvanized and Locked fixed at 0.
					strSQL = "SELECT h.ItemCode AS CYVEVIAItemCode, h.ItemSize AS CYVEVIAItemSize, h.Qty AS Quantity, [ImperialSize] & \" - \" & [i.Description] AS Description, IIf([id].[PartNumber] Is Null,\"\",[id].[PartNumber]) AS PartNumber, IIf([id].[BaseCost] Is Null,0,[id].[BaseCost]) AS Cost, 0 as IsGalvanized, h.PreCutRodLength,h.LengthQty,0 as Locked FROM ((tblJobHangerParts AS h INNER JOIN tblItem AS i ON h.ItemCode = i.ItemCode) INNER JOIN tblItemDetail AS id ON (h.ItemSize = id.ItemSize) AND (h.ItemCode = id.ItemCode) AND (i.ItemCode = id.ItemCode)) INNER JOIN tblSizeTable AS s ON id.ItemSize = s.SizeID  WHERE JobNumber=? and ListAreaID=? and h.Source=0";
					oCmd = new System.Data.OleDb.OleDbCommand(strSQL, oSrceConn);
					oCmd.Parameters.AddWithValue("@JobNumber", _jobNumber ?? "");
					oCmd.Parameters.AddWithValue("@ListAreaID", (object)_listAreaID ?? DBNull.Value);
					oAdapter = new System.Data.OleDb.OleDbDataAdapter(oCmd);
					oAdapter.Fill(oDS);

				} catch {
					throw;
				} finally {
					oSrceConn.Close();
				}

			}

			return oDS;

		}
	}
}
