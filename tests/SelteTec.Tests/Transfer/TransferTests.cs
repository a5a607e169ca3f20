/*
 * Runs the exports over real transports: an FTP server process started by the fixture once for the
 * class, a local message queue, and an outbox folder for mail. Before each test the constructor
 * sets the FTP options on the shared Options instance. Transfer builds the transfer export of job
 * 1001, list area 2, under a fixed target name. The checks look at what arrived (the server's "in"
 * folder, the queue message, the outbox file) and at what stayed local.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Messaging;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LinkCommon;
using LinkCommon.Datasets;
using SelteTec.Tests.Program;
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
			// Binding to port 0 lets the system pick a free port; the listener stops at once so
			// the server can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = "127.0.0.1:" + port;
			// Binds to loopback on that port, with write access (-w) for the one user, and serves
			// the root folder.
			var start = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u selte -P secret -d \"" + Root + "\"") {
				UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
			_server = Process.Start(start);
			// Both redirected streams are read in the background so the server isn't held up on a
			// full pipe.
			_server.BeginErrorReadLine();
			_server.BeginOutputReadLine();
			// Waits until the server accepts a connection: up to 101 tries, 100 ms apart, and the
			// last SocketException is rethrown.
			for (int i = 0; ; i++) {
				try { new TcpClient("127.0.0.1", port).Close(); break; }
				catch (SocketException) { if (i == 100) throw; Thread.Sleep(100); }
			}
		}

		public void Dispose()
		{
			_server.Kill();
			// Waits for the exit before deleting the served folder.
			_server.WaitForExit();
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// The listing transfer by FTP and by queue, and the BOM file's e-mail, through the exports on the sample listing (job
	/// 1001, list area 2) with the options set as the Options screen sets them. The queue needs
	/// rabbitmq-server on this machine; once a process has used a second queue host, Mono's RabbitMQ
	/// provider fails every later queue call, so the unreachable queue comes last and only once.
	/// </summary>
	[Collection("ProgramData")]
	public class TransferTests : IClassFixture<FtpServerFixture>, IDisposable
	{
		private readonly FtpServerFixture _ftp;
		private readonly ProgramHost _host = new ProgramHost();
		private readonly Options _options = Options.Instance;

		public TransferTests(FtpServerFixture ftp)
		{
			_ftp = ftp;
			_options.FTPServer = ftp.Server;
			_options.FTPUser = "selte";
			_options.FTPPassword = "secret";
			_options.FTPFolder = "in";
			_options.PackageFormat = PackageFormat.ListApp;
		}

		public void Dispose()
		{
			_host.Dispose();
		}

		private TransferFileExport Transfer(TransferMethod method)
		{
			// The fixed target name lets the FTP test find the uploaded file.
			TransferFileExport export = ProgramHost.Filled(new TransferFileExport(_host.Listing));
			export.TransferMethod = method;
			export.TargetFile = "1001_10_00.mtf";
			export.Export("1001", 2, false);
			return export;
		}

		[Fact]
		public void TransferFileByFtpLandsInTheServersFolder()
		{
			TransferFileExport export = Transfer(TransferMethod.FTP);
			// The uploaded .mtf is a zip with a single entry.
			using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(_ftp.Root, "in", "1001_10_00.mtf")))
				Assert.Single(zip.Entries);
			// After the upload the local transfer file is gone.
			Assert.False(File.Exists(export.TargetFilePath));
		}

		[Fact]
		public void APackageGoesUpByFtpAndAnExportWithoutOneIsKept()
		{
			FireListExport fireList = ProgramHost.Filled(new FireListExport(_host.Listing));
			fireList.TransferMethod = TransferMethod.FTP;
			fireList.TargetFile = "1001.JOB";
			fireList.TargetFilePath = Path.Combine(_host.Dir, "1001.JOB");
			// With Package set, the job file goes up inside 1001.zip and not on its own.
			fireList.Package = ListExport.PackageSettings.Package;
			fireList.Export("1001", 1, false);
			using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(_ftp.Root, "in", "1001.zip")))
				Assert.Equal("1001.JOB", zip.Entries.Single().Name);
			Assert.False(File.Exists(Path.Combine(_ftp.Root, "in", "1001.JOB")));

			BOMExport bom = ProgramHost.Filled(new BOMExport(_host.Listing));
			bom.TransferMethod = TransferMethod.FTP;
			bom.TargetFilePath = Path.Combine(_host.Dir, "1001_10_00.CSV");
			// A BOM export with FTP but no package setting keeps its CSV at the local path.
			bom.Export("1001", 1, false);
			Assert.True(File.Exists(bom.TargetFilePath));
		}

		[Fact]
		public void WrongPasswordFailsLogin()
		{
			var ftp = new FTP();
			ftp.Connect(_ftp.Server);
			// The server refuses the login, and FTP reports this as an ApplicationException.
			Assert.Throws<ApplicationException>(() => ftp.Login("selte", "wrong"));
		}

		[Fact]
		public void TransferFileByQueueReadsBackAsTheListAreasListing()
		{
			// A provider chosen by the environment is kept; otherwise rabbitmq is used.
			if (Environment.GetEnvironmentVariable("MONO_MESSAGING_PROVIDER") == null)
				Environment.SetEnvironmentVariable("MONO_MESSAGING_PROVIDER", "rabbitmq");
			_options.PurchasingQueue = @".\private$\SelteTecTransferTest";
			// The admin queue names port 1 on loopback, where nothing listens; it is checked last.
			_options.AdminQueue = @"127.0.0.1:1\private$\SelteTecTransferTest";
			Assert.True(LCMain.GoodQueue(TransferTarget.Purchasing));
			var receiver = new MessageQueue(_options.PurchasingQueue) { Formatter = new BinaryMessageFormatter() };
			// Purging drops messages left over from earlier runs, so the receive gets this
			// export's message.
			receiver.Purge();

			Transfer(TransferMethod.Queue);

			// Waits at most 10 seconds; the body is read back with the binary formatter into the
			// listing dataset.
			Message message = receiver.Receive(TimeSpan.FromSeconds(10));
			var listing = (CYVEVIAListDS)message.Body;
			Assert.Equal("1001", message.Label);
			// The message holds only job 1001 and its list area 2.
			Assert.Equal("1001|2", listing.Job.Single().JobNumber + "|" + listing.ListArea.Single().ListAreaID);
			Assert.False(LCMain.GoodQueue(TransferTarget.Admin));
		}

		[Fact]
		public void PackageAndSendMailsTheBOMFileToTheFabricator()
		{
			string outbox = Path.Combine(_host.Dir, "outbox");
			// The mail goes to the folder named by this variable, where exactly one message file
			// is expected.
			Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
			_options.FabEmail = "orders@fabricator.example";
			BOMExport export = ProgramHost.Filled(new BOMExport(_host.Listing));
			export.TargetFilePath = Path.Combine(_host.Dir, "1001_10_00.CSV");
			export.Package = ListExport.PackageSettings.PackageAndSend;

			export.Export("1001", 1, false);

			string message = File.ReadAllText(Directory.GetFiles(outbox).Single());
			Assert.Contains("To: orders@fabricator.example", message);
			// The message names the recipient and attaches the BOM file from its local path.
			Assert.Contains("Attachment: " + export.TargetFilePath, message);
		}
	}
}
