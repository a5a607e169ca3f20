using System;

namespace Teldazo.Windows
{
	/// <summary>
	/// A step of a long job: the percentage done and the text to show.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		private int _progressValue;
		private string _caption;

		public ProgressEventArgs(int progressValue, string caption)
		{
			_progressValue = progressValue;
			_caption = caption;
		}

		public int ProgressValue
		{
			get { return _progressValue; }
		}

		public string Caption
		{
			get { return _caption; }
		}
	}
}
