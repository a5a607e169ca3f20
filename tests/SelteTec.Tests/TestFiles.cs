using System;
using System.IO;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;
using Xunit;

namespace SelteTec.Tests
{
	/// <summary>
	/// The tests that use the program's shared data (its options, its data folder, the parts book's
	/// registry key) run one at a time. The data folder (under Mono /usr/share/SelteTec) is left as
	/// they found it: what they leave there (Options.xml, Transfer/) goes, and a folder that was
	/// there comes back as it was.
	/// </summary>
	[CollectionDefinition("ProgramData")]
	public sealed class DataFolder : ICollectionFixture<DataFolder>, IDisposable
	{
		private readonly string _folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SelteTec");
		private readonly string _copy;

		public DataFolder()
		{
			if (Directory.Exists(_folder))
				_copy = Copy(_folder, TestFiles.NewFolder());
		}

		public void Dispose()
		{
			if (Directory.Exists(_folder))
				Directory.Delete(_folder, true);
			if (_copy != null)
				Copy(_copy, _folder);
		}

		private static string Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(from))
				Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
			return to;
		}
	}

	/// <summary>
	/// Builds the database files the tests read, from SQL text, as the build and stubs/setup.sh do.
	/// </summary>
	public static class TestFiles
	{
		/// <summary>The repository this file was compiled from (tests/SelteTec.Tests/TestFiles.cs).</summary>
		public static string RepoRoot
		{
			get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourcePath()), "..", "..")); }
		}

		private static string SourcePath([CallerFilePath] string path = "")
		{
			return path;
		}

		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "seltetec-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>Runs the SQL into a new database file at path.</summary>
		public static string Database(string path, string sql)
		{
			if (File.Exists(path))
				File.Delete(path);
			Execute(path, sql);
			return path;
		}

		public static void Execute(string path, string sql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + path))
			{
				conn.Open();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>Runs a SQL file of the repository into a new database file at path.</summary>
		public static string DatabaseFromFile(string path, string repoSqlPath)
		{
			return Database(path, File.ReadAllText(Path.Combine(RepoRoot, repoSqlPath)));
		}

		public static object Scalar(string path, string sql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + path))
			{
				conn.Open();
				using (SqliteCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = sql;
					return cmd.ExecuteScalar();
				}
			}
		}
	}
}
