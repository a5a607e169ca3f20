using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LinkCommon;
using LinkCommon.Datasets;
using Teldazo.General;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// A run's host files built into a temp folder and pointed at as the program finds them: the
	/// parts book (registry), the program's database, FireList's inventory (LCMain.CacheDS) and the
	/// sample listing. Dispose puts the machine's back. Also the reflection the screen tests use to
	/// click through the forms, and a fresh LLMain.Watcher for each test.
	/// </summary>
	public class ProgramHost : IDisposable
	{
		public readonly string Dir = TestFiles.NewFolder();
		public readonly string Parts;
		public readonly string Fab;
		public readonly string Listing;
		private readonly string _savedParts = Options.Instance.PartsPath;
		private readonly string _savedFab = Options.Instance.FireListCYVEVIAPath;
		private readonly object _savedCache;

		public ProgramHost()
		{
			Parts = TestFiles.DatabaseFromFile(Path.Combine(Dir, "Parts.mdb"), "stubs/AutoSPRINK/Parts.sql");
			Fab = TestFiles.DatabaseFromFile(Path.Combine(Dir, "CYVEVIAFab.mdb"), "002_SyreNo/src/CYVEVIAFabDist.sql");
			string matl = TestFiles.DatabaseFromFile(Path.Combine(Dir, "Matl.mdb"), "stubs/FireList/Matl.sql");
			Listing = TestFiles.DatabaseFromFile(Path.Combine(Dir, "AS1001.mdb"), "stubs/AutoSPRINK/AS1001.sql");
			Options.Instance.SetPartsBook(Parts);
			Options.Instance.FireListCYVEVIAPath = Fab;
			CacheDS cache = new CacheDS();
			cache.Fill(DBGeneral.ConnectionStringAccess(Fab), Options.Instance.PartsConnectionString, DBGeneral.ConnectionStringAccess(matl), Fabricator.Jalnenia);
			_savedCache = Swap(typeof(LCMain), "_cacheDS", cache);
			LLMain.Watcher = new Watcher();
		}

		public void Dispose()
		{
			LLMain.Watcher.StopWatcher();
			LLMain.Watcher = null;
			Swap(typeof(LCMain), "_cacheDS", _savedCache);
			Options.Instance.FireListCYVEVIAPath = _savedFab;
			Options.Instance.SetPartsBook(_savedParts);
		}

		/// <summary>Sets a static field and gives back what it held.</summary>
		public static object Swap(Type type, string field, object value)
		{
			FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static);
			object old = info.GetValue(null);
			info.SetValue(null, value);
			return old;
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
		/// Runs open, which shows a form of type T as a dialog, reads that form with read once it
		/// is open, and closes it.
		/// </summary>
		public static void Dialog<T>(Action open, Action<T> read) where T : Form
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible)
					{
						timer.Stop();
						read((T)form);
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			open();
			timer.Dispose();
		}
	}
}
