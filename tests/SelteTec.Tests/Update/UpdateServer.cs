using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SelteTec.Tests.Update
{
	/// <summary>
	/// Starts stubs/UpdateService (start.sh) on 127.0.0.1 at a free port, serving a folder of its own
	/// with the .asmx and the releases the test writes. ProcessUpdates calls the fixed address
	/// http://update.example/, so while the fixture lives the process-wide web proxy is that port.
	/// </summary>
	public class UpdateServer : IDisposable
	{
		public readonly string Root = TestFiles.NewFolder();
		public readonly int Port = FreePort();
		private readonly Process _server;
		private readonly IWebProxy _proxy = WebRequest.DefaultWebProxy;

		public UpdateServer()
		{
			string stub = Path.Combine(TestFiles.RepoRoot, "stubs", "UpdateService");
			File.Copy(Path.Combine(stub, "UpdateService.asmx"), Path.Combine(Root, "UpdateService.asmx"));
			ProcessStartInfo start = new ProcessStartInfo("sh", "-c \"exec sh '" + Path.Combine(stub, "start.sh") + "' " + Port + " '" + Root + "' > '" + Root + "/server.log' 2>&1\"");
			start.UseShellExecute = false;
			_server = Process.Start(start);

			for (int i = 0; ; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", Port).Close();
					break;
				}
				catch (SocketException)
				{
					if (i > 600 || _server.HasExited)
						throw new Exception("The update server did not start: " + File.ReadAllText(Root + "/server.log"));
					Thread.Sleep(100);
				}
			}
			UseProxy(Port);

			// An installer name of its own: the program downloads to, and the installer logs in, the shared temp folder.
			Installer = Path.Combine(Root, "files", "Setup-" + Path.GetFileName(Root) + ".exe");
			File.Copy(Path.Combine(Root, "files", "Setup.exe"), Installer);
			DownloadPath = InstallerUrl;
		}

		public string History
		{
			get { return Path.Combine(Root, "App_Data", "history.log"); }
		}

		public readonly string Installer;

		public string InstallerUrl
		{
			get { return "http://update.example/files/" + Path.GetFileName(Installer); }
		}

		/// <summary>How often the program ran this installer: its lines in the temp folder's SelteTecSetup.log.</summary>
		public int InstallerRuns()
		{
			string log = Path.Combine(Path.GetTempPath(), "SelteTecSetup.log");
			string line = Path.Combine(Path.GetTempPath(), Path.GetFileName(Installer)) + " ran";
			return File.Exists(log) ? File.ReadAllText(log).Split('\n').Count(l => l.EndsWith(line)) : 0;
		}

		/// <summary>Writes the releases file: one release of product 1, version line 1, per item.</summary>
		public void Releases(params string[] newVersions)
		{
			string xml = "<releases>";
			for (int i = 0; i < newVersions.Length; i++)
				xml += "<release><ReleaseID>" + (i + 10) + "</ReleaseID><ProductID>1</ProductID><VersionID>1</VersionID>" +
					"<NewVersion>" + newVersions[i] + "</NewVersion><Product>SelteTec</Product><ReleaseTypeText>Recommended</ReleaseTypeText>" +
					"<ReleaseValue>2</ReleaseValue><VersionNote>SelteTec 1</VersionNote><VersionValue>1</VersionValue><EXEName>SelteTec.exe</EXEName>" +
					"<DownloadPath>" + DownloadPath + "</DownloadPath><ReleaseNotes>Notes of " + newVersions[i] + "</ReleaseNotes></release>";
			File.WriteAllText(Path.Combine(Root, "App_Data", "releases.xml"), xml + "</releases>");
		}

		public string DownloadPath;

		public void UseProxy(int port)
		{
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			WebRequest.DefaultWebProxy = _proxy;
			_server.Kill();
			_server.WaitForExit();
		}
	}

	/// <summary>The web proxy is process-wide: these tests run alone.</summary>
	[CollectionDefinition("UpdateServer", DisableParallelization = true)]
	public class UpdateServerCollection : ICollectionFixture<UpdateServer>
	{
	}
}
