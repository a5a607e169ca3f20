// Stands for the ComponentOne Zip library (C1.C1Zip, commercial, not served): a zip file over
// System.IO.Compression with only the members the project calls.
using System.IO;
using System.IO.Compression;

namespace C1.C1Zip
{
	public class C1ZipFile
	{
		private readonly C1ZipEntryCollection _entries;

		/// <summary>
		/// With create, a new empty zip replaces any file at the path.
		/// </summary>
		public C1ZipFile(string fileName, bool create)
		{
			if (create)
			{
				using (FileStream stream = File.Create(fileName))
				using (new ZipArchive(stream, ZipArchiveMode.Create))
				{
				}
			}
			_entries = new C1ZipEntryCollection(fileName);
		}

		public C1ZipEntryCollection Entries
		{
			get { return _entries; }
		}
	}

	public class C1ZipEntryCollection
	{
		private readonly string _zipFile;

		internal C1ZipEntryCollection(string zipFile)
		{
			_zipFile = zipFile;
		}

		/// <summary>
		/// Compresses the file into the zip at once, under its name without the folder.
		/// </summary>
		public void Add(string fileName)
		{
			using (ZipArchive zip = ZipFile.Open(_zipFile, ZipArchiveMode.Update))
			{
				zip.CreateEntryFromFile(fileName, Path.GetFileName(fileName));
			}
		}
	}
}
