/*
 * Holds the application's external settings in one shared Options object that is stored as XML in
 * the machine-wide data folder. The Instance getter loads it on first use through LoadOptions.
 * LoadOptions either deserializes Options.xml or, when the file is missing or too short, builds
 * defaults in InitOptions and writes them back with SaveOptions. After loading, the supported
 * targets, the default target and the CYVEVIA path are recomputed from the machine rather than
 * taken from the file. The parts database location is kept in the local-machine registry under a
 * key chosen by PartsVersion, and that key is created with defaults on first read. The
 * _initializing and _saving flags stop BOMExportList from building and saving itself while the
 * object is being loaded or written.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Teldazo.General;
using Microsoft.Win32;

namespace LinkCommon
{
	/// <summary>
	/// Selects where transfer output goes; TransferTarget turns this value into a location.
	/// </summary>
	public enum TransferMethod
	{
		Local,
		FTP,
		Queue,
		EmailAndDownload
	}

	public enum PackageFormat
	{
		BOM,
		ListApp,
		ADXFileFormat
	}

	/// <summary>
	/// Stored by name in the XML; LoggingLevelText parses the same names.
	/// </summary>
	public enum LoggingLevel
	{
		Normal,
		Detail,
		TooMuchDetail
	}

	/// <summary>
	/// Class that handles external options. Singleton in nature.
	/// </summary>
	public class Options
	{
		private TransferMethod _transferMethod;
		private PackageFormat _packageFormat;
		private LoggingLevel _loggingLevel;
		private bool _checkForUpdates;
		private bool _requirePO;
		private LinkTarget _defaultTarget;
		private DataTable _BOMExportList;
		private BOMExportFormat _BOMExportFormat;
		private LinkEnvironment _environment;

		/// <summary>
		/// Filled lazily by Instance and null until the first read.
		/// </summary>
		private static Options _instance;

		private string _purchasingTransferFileFolder = "";
		private string _adminTransferFileFolder = "";
		private string _purchasingQueue = "";
		private string _adminQueue = "";
		private string _fireListTargetFolder = "";
		/// <summary>
		/// These two fields are protected, so the XML serializer does not write them directly; the
		/// root folder is persisted through FireListRootDir, while the data folder is recomputed
		/// each run by FireListDataDir.
		/// </summary>
		protected string _fireListRootDir = "";
		protected string _fireListDataDir = "";
		private string _fireListCYVEVIAPath = "";

		private bool _firstTime = true;

		private string _fireListDefaultPipe = "PI4021";
		/// <summary>
		/// Flag set read by FireListAvailable and ListingTransferAvailable; ListingTransfer is
		/// always set, and the Jalnenia bit is added only when the root folder exists.
		/// </summary>
		protected LinkTarget _supportedTargets = LinkTarget.ListingTransfer;
		private VRVersion _partsVersion = VRVersion.VR8;
		private bool _translateSizes = true;

		#region FTP Parameters
		private string _FTPServer = "";
		private string _FTPFolder = "";
		private string _FTPPassword = "";
		private string _FTPUser = "";
		#endregion
		
		private bool _explodeHangers = true;
		private bool _useLocalPartNumbers = true;
		/// <summary>
		/// True only while SaveOptions is serializing; InitBOMExport checks it so that building the
		/// BOM list during serialization does not start a second save of the file that is already
		/// open for writing.
		/// </summary>
		private bool _saving;
		private string _archiveFolder = "";

		private string _lastFireListVersion = "1.0.0.0";

		private string _fabEmail = "orders@fabricator.example";
		private Fabricator _fabricator = Fabricator.Jalnenia;
		private string _shopCustomerCode = "ABC";
		/// <summary>
		/// Starts true on every new object, including one made by the deserializer, and is cleared
		/// by Instance or by SaveOptions; while it is true, BOMExportList returns null.
		/// </summary>
		private bool _initializing = true;


		public Options()
		{
		}

		/// <summary>
		/// The first read loads or creates the options; every read then clears _initializing, which
		/// lets BOMExportList build its list from then on.
		/// </summary>
		public static Options Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = LoadOptions();
				}
				_instance._initializing = false;
				return _instance;
			}
		}

		public bool TranslateSizes
		{
			get
			{
				return _translateSizes;
			}
			set
			{
				_translateSizes = value;
			}
		}

		public PackageFormat PackageFormat
		{
			get
			{
				return _packageFormat;
			}
			set
			{
				_packageFormat = value;
			}
		}

		public LinkTarget DefaultTarget
		{
			get
			{
				return _defaultTarget;
			}
			set
			{
				_defaultTarget = value;
			}
		}

		public string LastFireListVersion
		{
			get
			{
				return _lastFireListVersion;
			}
			set
			{
				_lastFireListVersion = value;
			}
		}

		public BOMExportFormat BOMExportFormat
		{
			get
			{
				return _BOMExportFormat;
			}
			set
			{
				_BOMExportFormat = value;
			}
		}

		public bool RequirePO
		{
			get
			{
				return _requirePO;
			}
			set
			{
				_requirePO = value;
			}
		}

		public bool ExplodeHangers
		{
			get
			{
				return _explodeHangers;
			}
			set
			{
				_explodeHangers = value;
			}
		}

		public DataTable BOMExportList
		{
			get
			{
				// Returning null while loading keeps the serializer and InitOptions from reaching
				// InitBOMExport, which needs the cache and would save the file.
				if(_initializing)
					return null;

				// An empty list is treated like a missing one, so each read that finds zero rows
				// rebuilds the list and saves again.
				if(_BOMExportList == null || _BOMExportList.Rows.Count == 0)
				{
					InitBOMExport();
				}
				return _BOMExportList;
			}
			set
			{
				_BOMExportList = value;
			}
		}

		public string FireListTargetFolder
		{
			get
			{
				return _fireListTargetFolder;
			}
			set
			{
				_fireListTargetFolder = value;
			}
		}

		public string ShopCustomerCode
		{
			get
			{
				return _shopCustomerCode;
			}
			set
			{
				_shopCustomerCode = value;
			}
		}

		public string FireListDefaultPipe
		{
			get
			{
				return _fireListDefaultPipe;
			}
			set
			{
				_fireListDefaultPipe = value;
			}
		}

		public bool FirstTime
		{
			get
			{
				return _firstTime;
			}
			set
			{
				_firstTime = value;
			}
		}

		public string FabEmail
		{
			get
			{
				return _fabEmail;
			}
			set
			{
				_fabEmail = value;
			}
		}

		public bool CheckForUpdates
		{
			get
			{
				return _checkForUpdates;
			}
			set
			{
				_checkForUpdates = value;
			}
		}
		public Fabricator CurrentFabricator
		{
			get
			{
				return _fabricator;
			}
			set
			{
				_fabricator = value;
			}
		}

		public static string UserDataFolder
		{
			get
			{
				// Per-user roaming folder, created on first read if absent; DefaultDataFolder is
				// the machine-wide counterpart that holds Options.xml.
				string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelteTec");
				if(!Directory.Exists(output))
					Directory.CreateDirectory(output);
				return output;
			}
		}

		public static string DefaultDataFolder
		{
			get
			{
				string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SelteTec");
				if(!Directory.Exists(output))
					Directory.CreateDirectory(output);
				return output;
			}
		}

		[XmlIgnore]
		public string FireListDataDir
		{
			get
			{
				// Computed once and cached in the field, so later changes to FireListRootDir do
				// not update it. On an operating system with major version 5 or lower it falls
				// back to the root folder, so FireListRootDir must be set first, as InitOptions
				// does.
				if(_fireListDataDir == "")
				{
					if(Environment.OSVersion.Version.Major > 5)
					{
						_fireListDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FireList");
					}
					else
					{
						_fireListDataDir = _fireListRootDir;
					}
				}
				return _fireListDataDir;
			}
		}

		public string FireListRootDir
		{
			get
			{
				return _fireListRootDir;
			}
			set
			{
				_fireListRootDir = value;
			}
		}

	
		#region FTP Parameters

		public string FTPServer
		{
			get
			{
				return _FTPServer;
			}
			set
			{
				_FTPServer = value;
			}
		}


		#endregion

		public LoggingLevel LoggingLevel
		{
			get
			{
				return _loggingLevel;
			}
			set
			{
				_loggingLevel = value;
			}
		}

		public string ArchiveFolder
		{
			get
			{
				return _archiveFolder;
			}
			set
			{
				_archiveFolder = value;
			}
		}

		public LinkEnvironment LinkEnvironment
		{
			get
			{
				return _environment;
			}
			set
			{
				_environment = value;
			}
		}
	
		[XmlIgnore()]
		public string LoggingLevelText
		{
			get
			{
				return _loggingLevel.ToString();
			}
			set
			{
				// Enum.Parse is case-sensitive here and throws ArgumentException for an unknown
				// name, e.g. "Detail" works but "detail" fails.
				_loggingLevel = (LoggingLevel)System.Enum.Parse(typeof(LoggingLevel), value);
			}
		}

		public string FTPFolder
		{
			get
			{
				return _FTPFolder;
			}
			set
			{
				_FTPFolder = value;
			}
		}

		public string FTPUser
		{
			get
			{
				return _FTPUser;
			}
			set
			{
				_FTPUser = value;
			}
		}

		public string FTPPassword
		{
			get
			{
				return _FTPPassword;
			}
			set
			{
				_FTPPassword = value;
			}
		}

	
	
		public bool UseLocalPartNumbers
		{
			get
			{
				return _useLocalPartNumbers;
			}
			set
			{
				_useLocalPartNumbers = value;
			}
		}

		public string FireListInventory
		{
			get
			{
				// Read-only, so it is not written to the XML; it follows whatever FireListDataDir
				// returns.
				return Path.Combine(this.FireListDataDir, "Matl.mdb");
			}
		}

		public string PurchasingTransferFileFolder
		{
			get
			{
				return _purchasingTransferFileFolder;
			}
			set
			{
				_purchasingTransferFileFolder = value;
			}
		}

		public string AdminTransferFileFolder
		{
			get
			{
				return _adminTransferFileFolder;
			}
			set
			{
				_adminTransferFileFolder = value;
			}
		}

		public string PurchasingQueue
		{
			get
			{
				return _purchasingQueue;
			}
			set
			{
				_purchasingQueue = value;
			}
		}

		public string AdminQueue
		{
			get
			{
				return _adminQueue;
			}
			set
			{
				_adminQueue = value;
			}
		}

		public string TransferTarget
		{
			get
			{
				// Only Local and FTP are handled; Queue and EmailAndDownload fall to the default
				// and return the purchasing folder. For FTP with server "srv" and folder "in", the
				// result is [FTP]\\srv\in.
				switch(_transferMethod)
				{
					case TransferMethod.Local:
						return this._purchasingTransferFileFolder;
					case TransferMethod.FTP:
						return "[FTP]\\\\" + this.FTPServer + "\\" + this.FTPFolder;
					default:
						return this._purchasingTransferFileFolder;
				}
			}
		}

		public TransferMethod TransferMethod
		{
			get
			{
				return _transferMethod;
			}
			set
			{
				_transferMethod = value;
			}
		}

		[XmlIgnore]
		public string PartsPath
		{
			get
			{
				string output = "";
				// Opens the key read-only under HKEY_LOCAL_MACHINE, at the path chosen by
				// PartsVersion.
				using (RegistryKey regVal = Registry.LocalMachine.OpenSubKey(this.PartsRegistryPath))
				{
					if (regVal == null)
					{
						//The registry setting is not availaible, so we need to create a default one.
						CreatePartsRegistry();
						// CreatePartsRegistry writes keys for VR5, VR7 and VR8, so this second
						// call finds the key for any of those versions; if creation fails, an
						// ApplicationException is thrown instead.
						output = PartsPath;
					}
					else
					{
						output = regVal.GetValue("PartsPath").ToString();
					}
				}
				return output;
			}
		}

		/// <summary>
		/// Creates or opens one Sprinkler key per parts version and sets its PartsPath to Parts.mdb
		/// in a version-specific folder under the common application data folder, overwriting any
		/// existing value.
		/// </summary>
		private void CreatePartsRegistry()
		{
			string errPoint = "";
			string localPath;
			try
			{
				string keyPath = @"Software\ZENSARIA, Inc.";
				// errPoint records the last stage reached, so any failure, such as lacking rights
				// to write to the local-machine hive, is reported as an ApplicationException that
				// names the stage.
				errPoint = "before open";
				using (RegistryKey top = Registry.LocalMachine.CreateSubKey(keyPath))
				{
					errPoint = "before create VR5";
					RegistryKey program = top.CreateSubKey(@"Database VR5");
					RegistryKey param = program.CreateSubKey(@"Sprinkler");
					localPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AutoSPRINK 5\\Parts.mdb");
					param.SetValue("PartsPath", localPath);
					param.Close();
					program.Close();

					errPoint = "before create VR7";
					program = top.CreateSubKey(@"Database VR7");
					param = program.CreateSubKey(@"Sprinkler");
					localPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AutoSPRINK 7\\Parts.mdb");
					param.SetValue("PartsPath", localPath);
					param.Close();
					program.Close();

					errPoint = "before create VR8";
					program = top.CreateSubKey(@"Database VR8");
					param = program.CreateSubKey(@"Sprinkler");
					localPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AutoSPRINK 8\\Parts.mdb");
					param.SetValue("PartsPath", localPath);

					errPoint = "Closing";
					param.Close();
					program.Close();
				}
			}
			catch
			{
				throw new ApplicationException("Could not initialize the parts location. Make sure you have administrator privileges on this machine. Error point: " + errPoint);
			}
		}

		private string PartsRegistryPath
		{
			get
			{
				string output = "";
				// Maps the three known versions to their keys; any other value leaves the path
				// empty.
				switch(_partsVersion)
				{
					case VRVersion.VR5:
						output = @"Software\ZENSARIA, Inc.\Database VR5\Sprinkler";
						break;
					case VRVersion.VR7:
						output = @"Software\ZENSARIA, Inc.\Database VR7\Sprinkler";
						break;
					case VRVersion.VR8:
						output = @"Software\ZENSARIA, Inc.\Database VR8\Sprinkler";
						break;
				}
				return output;
			}
		}

		public void SetPartsBook(string partsPath)
		{
			// Opens the key for writing. The key must already exist, for example after PartsPath
			// has created it, because a missing key gives null here.
			using (RegistryKey regVal = Registry.LocalMachine.OpenSubKey(PartsRegistryPath, true))
			{
				regVal.SetValue("PartsPath", partsPath);
			}
		}

		public VRVersion PartsVersion
		{
			get
			{
				return this._partsVersion;
			}
			set
			{
				_partsVersion = value;
			}
		}


		public string PartsConnectionString
		{
			get
			{
				// Each read goes through PartsPath, so it touches the registry and may create the
				// keys.
				return DBGeneral.ConnectionStringAccess(PartsPath, "seidb");
			}
		}

		/// <summary>
		/// Get the connection string for the target material database.
		/// </summary>
		public string FireListMaterialConnectionString
		{
			get
			{
				// Reads the path from Options.Instance rather than from this object, so the result
				// follows the shared instance, and reading it loads that instance if needed.
				return DBGeneral.ConnectionStringAccess(Options.Instance.FireListInventory, "fff");
			}
		}

		public string CYVEVIAFabConnectionString
		{
			get
			{
				return DBGeneral.ConnectionStringAccess(Options.Instance.FireListCYVEVIAPath);
			}
		}



		[XmlIgnore]
		public bool FireListAvailable
		{
			get
			{
				// Bitwise test on the flag set; the result is true whenever the Jalnenia bit is
				// present, whatever other bits are set.
				return (_supportedTargets & LinkTarget.Jalnenia) > 0;
			}
		}
		[XmlIgnore]
		public bool ListingTransferAvailable
		{
			get
			{
				return (_supportedTargets & LinkTarget.ListingTransfer) > 0;
			}
		}

		[XmlIgnore]
		public bool PartsAvailable
		{
			get
			{
				// Goes through PartsPath, so checking availability can create the registry keys or
				// throw if creating them fails.
				return File.Exists(PartsPath);
			}
		}

		


		#region File Paths
		public string FireListCYVEVIAPath
		{
			get
			{
				return this._fireListCYVEVIAPath;
			}
			set
			{
				_fireListCYVEVIAPath = value;
			}
		}

		[XmlIgnore]
		public string JobTemplatePath
		{
			get
			{
				return Path.Combine(_fireListRootDir, "JobInit.mdb");
			}
		}

		#endregion

		private static string OptionsPath
		{
			get
			{
				// One machine-wide file shared by all users; reading this path creates the data
				// folder if needed.
				return Path.Combine(DefaultDataFolder, "Options.xml");
			}
		}

		public virtual void SaveOptions()
		{
			_saving = true;
			// File.Create truncates any existing file. XmlSerializer writes only public properties
			// that have both a getter and a setter and lack XmlIgnore, so derived paths and the
			// flag set are not stored.
			XmlSerializer ser = new XmlSerializer(typeof(Options));
			string path = OptionsPath;
			using(Stream writer = File.Create(path))
			{
				ser.Serialize(writer, this);
			}
			// A completed save ends the loading phase, so BOMExportList can build its list
			// afterwards, even on an object not reached through Instance.
			_initializing = false;
			_saving = false;
		}

		protected static Options LoadOptions()
		{
			XmlSerializer ser = new XmlSerializer(typeof(Options));
			string path = OptionsPath;
			Options output = null;
			if (File.Exists(path))
			{
				FileInfo info = new FileInfo(path);
				// A file of 20 bytes or less is treated as absent and replaced by defaults; a
				// longer file that is not valid options XML makes Deserialize throw, and that
				// error is not caught here.
				if (info.Length > 20)
				{
					using (Stream reader = File.Open(path, FileMode.Open))
					{
						// The deserializer runs the constructor first, so fields without a public
						// setter keep their initial values; for example, _supportedTargets starts
						// as ListingTransfer before the Jalnenia bit may be added.
						output = (Options) ser.Deserialize(reader);
					}
					// The CYVEVIA database path is never taken from the file. It is always reset to
					// CYVEVIAFab.mdb in the shared data folder.
					output._fireListCYVEVIAPath = Path.Combine(DefaultDataFolder, "CYVEVIAFab.mdb");
					// The Jalnenia target is enabled only if the FireList root folder exists on
					// this machine. The stored value of _supportedTargets is not serialized, so it
					// is rebuilt here.
					if (Directory.Exists(output._fireListRootDir))
					{
						output._supportedTargets = output._supportedTargets | LinkTarget.Jalnenia;
						if (output._defaultTarget == LinkTarget.None)
						{
							output._defaultTarget = LinkTarget.Jalnenia;
						}
					}
					// A stored None becomes ListingTransfer when the root folder is absent; a
					// stored target other than None is kept as it is.
					if (output._defaultTarget  == LinkTarget.None)
					{
						output._defaultTarget = LinkTarget.ListingTransfer;
					}
				}
			}
			if (output == null)
			{
				// Reached when the file is missing or too short; InitOptions also saves, so the
				// next start finds a file.
				output = new Options();
				output.InitOptions();
			}
			return output;
		}

		protected void InitBOMExport()
		{
			try 
			{
				// Builds a one-column table named BOMExportList inside a new DataSet and copies
				// the cached BOMExport rows into it.
				DataSet ds = new DataSet("BOMExport");
				DataTable table = new DataTable("BOMExportList");
				table.Columns.Add("ColumnName", typeof (string));

				table.RemotingFormat = SerializationFormat.Xml;
				// MissingSchemaAction.Ignore drops every source column other than ColumnName, and
				// AcceptChanges then marks the copied rows as unchanged.
				table.Merge(LCMain.CacheDS.BOMExport, true, MissingSchemaAction.Ignore);
				table.AcceptChanges();
				ds.Tables.Add(table);
				_BOMExportList = table;
				// Saves the new list, except when called from inside SaveOptions.
				if (!_saving)
				{
					SaveOptions();
				}
			}
			catch (System.TypeInitializationException) 
			{
				//static constructor not finished. Don't care.
			}
			catch(Exception)
			{
				// If the type initializer fails, _BOMExportList is left as it was, so a null or
				// empty list makes the next read of BOMExportList try again.
				throw;
			}
		}

		/// <summary>
		/// Virtual so that a subclass can add its own defaults. The root folder is set before
		/// FireListTargetFolder because FireListDataDir may fall back to it, and Jalnenia becomes
		/// the default target only when that folder exists.
		/// </summary>
		protected virtual void InitOptions()
		{
			_fireListCYVEVIAPath = Path.Combine(DefaultDataFolder, "CYVEVIAFab.mdb");
				
			_fireListRootDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "FireList");
			_fireListTargetFolder = Path.Combine(FireListDataDir, @"Jobs Folder");
			_purchasingTransferFileFolder = Path.Combine(DefaultDataFolder, "Transfer");
			_supportedTargets = LinkTarget.ListingTransfer;
			_defaultTarget = LinkTarget.ListingTransfer;
			if (Directory.Exists(_fireListRootDir))
			{
				_supportedTargets = _supportedTargets | LinkTarget.Jalnenia;
				_defaultTarget = LinkTarget.Jalnenia;
			}
			if (!Directory.Exists(_purchasingTransferFileFolder))
			{
				Directory.CreateDirectory(_purchasingTransferFileFolder);
			}
			// Writes the defaults at once so that the next LoadOptions reads them from the file;
			// _initializing is still true here, so BOMExportList is null in this first file.
			this.SaveOptions();
		}
	}
}
