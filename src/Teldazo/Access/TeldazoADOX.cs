using System;
using System.IO;
using Teldazo.General;

namespace Teldazo.Access
{
	/// <summary>
	/// Database file maintenance through the Jet engine.
	/// </summary>
	public static class TeldazoADOX
	{
		/// <summary>
		/// Compacts the database in place: JRO writes a compacted copy beside it, which then
		/// replaces the original.
		/// </summary>
		public static void Compact(string path, string password)
		{
			string tempPath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_compact.mdb");
			if (File.Exists(tempPath))
				File.Delete(tempPath);

			JRO.JetEngine engine = new JRO.JetEngine();
			engine.CompactDatabase(DBGeneral.ConnectionStringAccess(path, password), DBGeneral.ConnectionStringAccess(tempPath, password));
			File.Copy(tempPath, path, true);
			File.Delete(tempPath);
		}
	}
}
