using System;
using System.Data;
using System.IO;
using LinkCommon;
using Xunit;

namespace SelteTec.Tests.LinkCommon
{
	/// <summary>
	/// Options.xml in the shared data folder (under Mono /usr/share/SelteTec), which the
	/// ProgramData collection puts back as it was.
	/// </summary>
	[Collection("ProgramData")]
	public class OptionsTests
	{
		private readonly string _path = Path.Combine(Options.DefaultDataFolder, "Options.xml");

		private class Loader : Options
		{
			public static Options Load()
			{
				return LoadOptions();
			}
		}

		[Fact]
		public void FirstLoadWritesTheDefaultsAndSavedOptionsLoadBack()
		{
			File.Delete(_path);
			Options options = Loader.Load();
			Assert.True(File.Exists(_path));
			Assert.Equal("PI4021", Loader.Load().FireListDefaultPipe);

			options.TransferMethod = TransferMethod.Queue;
			options.DefaultTarget = LinkTarget.BOM;
			options.CurrentFabricator = Fabricator.Generic;
			options.FTPServer = "127.0.0.1";
			// A chosen column list, so saving does not build it from the program's database.
			DataTable columns = new DataTable("BOMExportList");
			columns.Columns.Add("ColumnName", typeof(string));
			columns.Rows.Add("PartNumber");
			options.BOMExportList = columns;
			options.SaveOptions();

			Options loaded = Loader.Load();
			Assert.Equal(TransferMethod.Queue, loaded.TransferMethod);
			Assert.Equal(LinkTarget.BOM, loaded.DefaultTarget);
			Assert.Equal(Fabricator.Generic, loaded.CurrentFabricator);
			Assert.Equal("127.0.0.1", loaded.FTPServer);
		}
	}
}
