using System;
using System.Data;
using System.IO;
using LinkCommon;
using Xunit;

namespace SelteTec.Tests.LinkCommon
{
	/// <summary>
	/// Options.xml in the shared data folder (under Mono /usr/share/SelteTec); a saved file is put
	/// back afterwards.
	/// </summary>
	[Collection("ProgramData")]
	public class OptionsTests : IDisposable
	{
		private readonly string _path = Path.Combine(Options.DefaultDataFolder, "Options.xml");
		private readonly string _saved = Path.Combine(TestFiles.NewFolder(), "Options.xml");

		private class Loader : Options
		{
			public static Options Load()
			{
				return LoadOptions();
			}
		}

		public OptionsTests()
		{
			if (File.Exists(_path))
				File.Move(_path, _saved);
		}

		public void Dispose()
		{
			File.Delete(_path);
			if (File.Exists(_saved))
				File.Move(_saved, _path);
		}

		[Fact]
		public void FirstLoadWritesTheDefaultsAndSavedOptionsLoadBack()
		{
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
