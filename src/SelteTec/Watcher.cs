/*
 * Watches the user's temp folder, but not its subfolders, for files matching AS*.mdb, and raises
 * OnFileAvailable for each one. A create or a change is reported as BOFileAction.Created and
 * stores the path in SourceFilePath. A delete stops the timer and is reported as
 * BOFileAction.Deleted. No events are raised until StartWatcher enables the watcher.
 */
using System;
namespace SelteTec
{
	internal class Watcher
	{
		public delegate void FileAvailable(object sender, WatcherEventArgs e);
		public event FileAvailable OnFileAvailable;
		private System.IO.FileSystemWatcher tempWatcher;
		private System.Timers.Timer timer;
		private string _sourceFilePath = "";

		internal Watcher()
		{
			SetupWatcher();

			timer = new System.Timers.Timer(1000);
			timer.Elapsed += timer_Elapsed;
		}

		private void SetupWatcher()
		{
			tempWatcher = new System.IO.FileSystemWatcher();
			tempWatcher.Path = System.IO.Path.GetTempPath();
			tempWatcher.Filter = "AS*.mdb";
			tempWatcher.IncludeSubdirectories = false;
			tempWatcher.NotifyFilter = System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.Size | System.IO.NotifyFilters.LastWrite | System.IO.NotifyFilters.CreationTime;
			// Renames are not subscribed, so a file renamed to match the filter is not reported.
			tempWatcher.Changed += tempWatcher_Changed;
			tempWatcher.Created += tempWatcher_Changed;
			tempWatcher.Deleted += tempWatcher_Changed;
		}

		public void StartWatcher()
		{
			tempWatcher.EnableRaisingEvents = true;
		}

		public bool WatcherRunning()
		{
			return tempWatcher.EnableRaisingEvents;
		}
		public void StopWatcher()
		{
			tempWatcher.EnableRaisingEvents = false;
		}

		public string SourceFilePath {
			get { return _sourceFilePath; }
			set { _sourceFilePath = value; }
		}

		/// <summary>
		/// FileSystemWatcher raises these events on thread-pool threads, and often raises several
		/// Changed events for one write. Subscribers can therefore get repeated Created notices for
		/// the same file from a background thread.
		/// </summary>
		private void tempWatcher_Changed(System.Object sender, System.IO.FileSystemEventArgs e)
		{
			switch (e.ChangeType)
			{
				case System.IO.WatcherChangeTypes.Created:
				case System.IO.WatcherChangeTypes.Changed:
					SourceFilePath = e.FullPath;
	    			OnFileAvailable(this, new WatcherEventArgs(e.FullPath, BOFileAction.Created, null));
					break;
				case System.IO.WatcherChangeTypes.Deleted:
					timer.Stop();
					OnFileAvailable(this, new WatcherEventArgs(e.FullPath, BOFileAction.Deleted, null));
					break;
			}
		}

		private void timer_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
		{
		}
		private void tempWatcher_Deleted(System.Object sender, System.IO.FileSystemEventArgs e)
		{
			timer.Stop();
		}
	}
}
