using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Teldazo.Download;
using Xunit;

namespace SelteTec.Tests.Transfer
{
	/// <summary>
	/// A local FTP server (Debian's python3-pyftpdlib) on 127.0.0.1, user "selte", password
	/// "secret", serving a temp folder with an "in" folder.
	/// </summary>
	public sealed class FtpServerFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
		public readonly string Server;
		private readonly Process _server;

		public FtpServerFixture()
		{
			Directory.CreateDirectory(Path.Combine(Root, "in"));
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = "127.0.0.1:" + port;
			var start = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u selte -P secret -d \"" + Root + "\"") {
				UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
			_server = Process.Start(start);
			_server.BeginErrorReadLine();
			_server.BeginOutputReadLine();
			for (int i = 0; ; i++) {
				try { new TcpClient("127.0.0.1", port).Close(); break; }
				catch (SocketException) { if (i == 100) throw; Thread.Sleep(100); }
			}
		}

		public void Dispose()
		{
			_server.Kill();
			_server.WaitForExit();
			Directory.Delete(Root, true);
		}
	}

	public class FtpTests : IClassFixture<FtpServerFixture>
	{
		private readonly FtpServerFixture _ftp;

		public FtpTests(FtpServerFixture ftp) { _ftp = ftp; }

		[Fact]
		public void UploadPutsTheFileIntoTheFolder()
		{
			string local = Path.Combine(Path.GetTempPath(), "T100.zip");
			File.WriteAllBytes(local, new byte[] { 80, 75, 3, 4, 0, 13, 10, 255 });
			var ftp = new FTP();
			ftp.Connect(_ftp.Server);
			ftp.Login("selte", "secret");
			ftp.Upload(local, "in");
			ftp.Disconnect();
			Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(_ftp.Root, "in", "T100.zip")));
			File.Delete(local);
		}

		[Fact]
		public void WrongPasswordFailsLogin()
		{
			var ftp = new FTP();
			ftp.Connect(_ftp.Server);
			Assert.Throws<ApplicationException>(() => ftp.Login("selte", "wrong"));
		}
	}
}
