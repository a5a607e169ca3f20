// Stand-in for a release's installer (files/Setup.exe): installs nothing, only appends a line
// "<time> <its own path> ran" to SelteTecSetup.log in the temp folder, which a run or test reads.
using System;
using System.IO;

class Setup
{
	static void Main()
	{
		File.AppendAllText(Path.Combine(Path.GetTempPath(), "SelteTecSetup.log"),
			DateTime.Now.ToString("s") + " " + typeof(Setup).Assembly.Location + " ran\n");
	}
}
