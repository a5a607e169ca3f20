/*
 * Carries the file path, the action and a job name for one file notification. All three are fixed
 * in the constructor, and Watcher passes a null job name.
 */
using System;

namespace SelteTec
{
	public class WatcherEventArgs : EventArgs
	{
		string _fileName;
		string _jobName;
		BOFileAction _action;

		public WatcherEventArgs(string fileName, BOFileAction action, string jobName)
		{
			_fileName = fileName;
			_jobName = jobName;
			_action = action;
		}

		public string FileName {
			get { return _fileName; }
		}

		public BOFileAction Action {
			get { return _action; }
		}

		public string JobName {
			get { return _jobName; }
		}
	}
}
