using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LinkCommon;
using Teldazo.AccessADO;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// A run's host files built into a temp folder and set in the options where the program finds
	/// them: the parts book (registry), the program's database, FireList's blank job and inventory,
	/// the sample listing; exports are written there too. The lookups load as the start loads them
	/// (LLMain's cache, LCMain.CacheDS on first use). Dispose puts the options and caches back. Also
	/// the reflection the screen tests use to click through the forms, and a fresh LLMain.Watcher.
	/// </summary>
	public class ProgramHost : IDisposable
	{
		public readonly string Dir = TestFiles.NewFolder();
		public readonly string Parts;
		public readonly string Fab;
		public readonly string Listing;
		private readonly Options _options = Options.Instance;
		private readonly object _savedOptions;
		private readonly string _savedParts;
		private readonly object[] _savedCaches;

		public ProgramHost()
		{
			Parts = TestFiles.DatabaseFromFile(Path.Combine(Dir, "Parts.mdb"), "stubs/AutoSPRINK/Parts.sql");
			Fab = TestFiles.DatabaseFromFile(Path.Combine(Dir, "CYVEVIAFab.mdb"), "src/SyreNo/CYVEVIAFabDist.sql");
			TestFiles.DatabaseFromFile(Path.Combine(Dir, "Matl.mdb"), "stubs/FireList/Matl.sql");
			TestFiles.DatabaseFromFile(Path.Combine(Dir, "JobInit.mdb"), "stubs/FireList/JobInit.sql");
			Listing = TestFiles.DatabaseFromFile(Path.Combine(Dir, "AS1001.mdb"), "stubs/AutoSPRINK/AS1001.sql");
			_savedParts = _options.PartsPath;
			_savedOptions = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_options, null);
			_options.SetPartsBook(Parts);
			_options.FireListCYVEVIAPath = Fab;
			_options.FireListRootDir = Dir;
			_options.FireListTargetFolder = Dir;
			_options.PurchasingTransferFileFolder = Dir;
			_options.TransferMethod = TransferMethod.Local;
			_options.UseLocalPartNumbers = true;
			_options.RequirePO = false;
			_options.CurrentFabricator = Fabricator.Jalnenia;
			// FireList installed here, with the release of the program's database already known,
			// so loading asks nothing.
			SetField(_options, "_fireListDataDir", Dir);
			SetField(_options, "_supportedTargets", LinkTarget.ListingTransfer | LinkTarget.Jalnenia);
			_options.FirstTime = false;
			_options.LastFireListVersion = Convert.ToString(TestFiles.Scalar(Fab, "select Version from qGetVersion"));
			// As the start: the program's database linked to the parts book, then the cache loaded.
			TeldazoAccessADO.RelinkTables(Fab, "", Parts, "<DB_PASSWORD>");
			_savedCaches = new[] { Swap(typeof(LCMain), "_cacheDS", null), Swap(typeof(LLMain), "_cache", null) };
			typeof(LLMain).GetMethod("LoadCache", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			LLMain.Watcher = new Watcher();
		}

		public void Dispose()
		{
			LLMain.Watcher.StopWatcher();
			LLMain.Watcher = null;
			Swap(typeof(LCMain), "_cacheDS", _savedCaches[0]);
			Swap(typeof(LLMain), "_cache", _savedCaches[1]);
			foreach (FieldInfo field in typeof(Options).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
			{
				object value = field.GetValue(_savedOptions);
				field.SetValue(_options, value is DataTable ? ((DataTable)value).Copy() : value);
			}
			_options.SetPartsBook(_savedParts);
		}

		/// <summary>The export with its listing loaded, as the export dialog loads it.</summary>
		public static T Filled<T>(T export) where T : ListExport
		{
			export.CurrentCYVEVIAListDS.Fill();
			return export;
		}

		/// <summary>Sets a static field and gives back what it held.</summary>
		public static object Swap(Type type, string field, object value)
		{
			FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static);
			object old = info.GetValue(null);
			info.SetValue(null, value);
			return old;
		}

		public static void SetField(object target, string name, object value)
		{
			target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		/// <summary>Runs the message loop until done() holds; false when it did not within the time.</summary>
		public static bool Pump(Func<bool> done, int milliseconds = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!done())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>
		/// Runs open, which shows forms of type T as dialogs (message boxes are Forms), reads each
		/// that opens with read, and closes it.
		/// </summary>
		public static void Dialog<T>(Action open, Action<T> read) where T : Form
		{
			List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form is T && form.Visible && !seen.Contains(form))
					{
						seen.Add(form);
						read((T)form);
						form.Close();
					}
				}
			};
			timer.Start();
			open();
			timer.Dispose();
		}
	}
}
