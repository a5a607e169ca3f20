using System;
using System.IO;

namespace LinkCommon
{
	/// <summary>
	/// The export log: one text file in the user's data folder that the export dialog offers to
	/// open when the run logged warnings or exceptions.
	/// </summary>
	public class LogFile
	{
		public enum EntryType
		{
			Message,
			Warning
		}

		private bool _hasExceptions;
		private bool _hasWarnings;

		public string LogFilePath
		{
			get { return Path.Combine(Options.UserDataFolder, "ExportLog.txt"); }
		}

		public bool HasExceptions
		{
			get { return _hasExceptions; }
		}

		public bool HasWarnings
		{
			get { return _hasWarnings; }
		}

		public void LogInformation(EntryType type, string text)
		{
			if (type == EntryType.Warning)
				_hasWarnings = true;
			Write(type.ToString(), text);
		}

		public void LogException(Exception ex)
		{
			_hasExceptions = true;
			Write("Exception", ex.ToString());
		}

		/// <summary>
		/// Starts a new log, so the file and the flags tell of the next run only.
		/// </summary>
		public void ClearErrors()
		{
			_hasExceptions = false;
			_hasWarnings = false;
			File.Delete(LogFilePath);
		}

		private void Write(string type, string text)
		{
			File.AppendAllText(LogFilePath, DateTime.Now.ToString("G") + "\t" + type + "\t" + text + Environment.NewLine);
		}
	}
}
