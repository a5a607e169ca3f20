using System;
using System.Collections.Generic;
using Teldazo.Windows;

namespace LinkCommon
{
	/// <summary>
	/// Process-wide LinkCommon state: the lookup cache, the fabricators and the database
	/// distribution.
	/// </summary>
	public static partial class LCMain
	{
		/// <summary>
		/// A fabricator as the options screen lists it.
		/// </summary>
		public class Fab
		{
			private Fabricator _shop;
			private string _name;

			public Fab(Fabricator shop, string name)
			{
				_shop = shop;
				_name = name;
			}

			public Fabricator Shop
			{
				get { return _shop; }
			}

			public string Name
			{
				get { return _name; }
			}
		}

		private static Datasets.CacheDS _cacheDS;
		private static Dictionary<Fabricator, Fab> _fabList;

		/// <summary>
		/// Loaded on first use, after the distribution has put the program's database in place:
		/// the parts book's items when the parts book is there, the FireList inventory when
		/// FireList is installed.
		/// </summary>
		public static Datasets.CacheDS CacheDS
		{
			get
			{
				if (_cacheDS == null)
				{
					Options options = Options.Instance;
					Datasets.CacheDS cache = new Datasets.CacheDS();
					cache.Fill(options.CYVEVIAFabConnectionString,
						options.PartsAvailable ? options.PartsConnectionString : null,
						options.FireListAvailable ? options.FireListMaterialConnectionString : null,
						options.CurrentFabricator);
					_cacheDS = cache;
				}
				return _cacheDS;
			}
		}

		public static Dictionary<Fabricator, Fab> FabList
		{
			get
			{
				if (_fabList == null)
				{
					_fabList = new Dictionary<Fabricator, Fab>();
					_fabList.Add(Fabricator.Generic, new Fab(Fabricator.Generic, "Generic"));
					_fabList.Add(Fabricator.Jalnenia, new Fab(Fabricator.Jalnenia, "Jalnenia"));
				}
				return _fabList;
			}
		}

		/// <summary>
		/// Creates the program's database from the shipped one, or updates it when the shipped
		/// release is newer. A failure is shown to the user, and the program goes on.
		/// </summary>
		public static void DistributeDatabase()
		{
			try
			{
				new SyreNo.CYVEVIADistMgr().VerifyDatabase(SyreNo.CYVEVIADistMgr.DistributionType.CYVEVIA_FAB,
					SyreNo.CYVEVIADistMgr.DistAction.Update);
			}
			catch (Exception ex)
			{
				FLGeneral.ErrorMessageBox("The program's database could not be distributed:", ex);
			}
		}
	}
}
