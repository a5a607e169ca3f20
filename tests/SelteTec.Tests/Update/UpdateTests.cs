/*
 * Checks the update client against a server fixture shared through the collection. The fixture
 * holds the release list, the download path and the installer, and it records installer runs and a
 * download history for the tests to read back. The constructor resets the download path to the
 * HTTP address and deletes the history and any installer copy left in temp. Dispose points the
 * proxy back at the server's own port, after a test that moved it. ProcessUpdates checks with
 * HasUpdate, then GetUpdate copies or downloads the installer and runs it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using UpdateServiceClient;
using UpdateServiceClient.UpdateService;
using Xunit;

namespace SelteTec.Tests.Update
{
	/// <summary>
	/// The update check through ProcessUpdates and UpdateClient against the running update server stand-in.
	/// The program under test is version 1.0.0.0 (SelteTec.csproj).
	/// </summary>
	[Collection("UpdateServer")]
	public class UpdateTests : IDisposable
	{
		private readonly UpdateServer _server;

		public UpdateTests(UpdateServer server)
		{
			_server = server;
			_server.DownloadPath = _server.InstallerUrl;
			File.Delete(_server.History);
			File.Delete(Path.Combine(Path.GetTempPath(), Path.GetFileName(_server.Installer)));
		}

		public void Dispose()
		{
			_server.UseProxy(_server.Port);
		}

		/// <summary>
		/// Builds the running version to compare against, from its four parts.
		/// </summary>
		private static FLVersion Version(int major, int minor, int build, int revision)
		{
			FLVersion v = new FLVersion();
			v.Major = major;
			v.Minor = minor;
			v.Build = build;
			v.Revision = revision;
			return v;
		}

		/// <summary>
		/// Posts callbacks to the thread that built it: CreateControl makes the control's handle on
		/// this thread, so BeginInvoke runs there whenever messages are pumped.
		/// </summary>
		private class ThisThread : SynchronizationContext
		{
			private readonly Control _control = new Control();

			public ThisThread()
			{
				_control.CreateControl();
			}

			public override void Post(SendOrPostCallback d, object state)
			{
				_control.BeginInvoke(d, state);
			}
		}

		/// <summary>
		/// Polls up to 300 times, 100 ms apart (about 30 seconds), pumping messages so posted
		/// callbacks run; it returns the last result of done.
		/// </summary>
		private static bool WaitFor(Func<bool> done)
		{
			for (int i = 0; i < 300 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
			return done();
		}

		[Fact]
		public void GetProductInfo_translates_the_release_of_the_version_line()
		{
			_server.Releases("1.2.0.0", "1.1.0.0");

			ProductInfo info = new ProcessUpdates().GetProductInfo(1, false);

			Assert.Equal(2, info.NewVersion.Minor);
			Assert.Equal("Notes of 1.2.0.0", info.ReleaseNotes);
			Assert.Equal(_server.InstallerUrl, info.DownloadPath);
			Assert.Equal("SelteTec.exe", info.EXEName);
			Assert.Equal("Recommended", info.ReleaseTypeText);
		}

		[Fact]
		public void GetUpdate_from_a_local_path_copies_and_runs_the_installer_and_records_the_download()
		{
			// A file path instead of a URL, so the installer is copied and not downloaded.
			_server.DownloadPath = _server.Installer;
			_server.Releases("1.1.0.0");
			ProcessUpdates process = new ProcessUpdates();
			Assert.True(process.HasUpdate(1, 1, Version(1, 0, 0, 0)));
			int runs = _server.InstallerRuns();

			process.GetUpdate();

			Assert.True(WaitFor(() => _server.InstallerRuns() > runs));
			// The history must hold a line with a tab-delimited field of 10.
			Assert.Contains("\t10\t", File.ReadAllText(_server.History));
		}

		[Fact]
		public void GetUpdate_over_http_downloads_with_the_progress_window_then_runs_the_installer()
		{
			// As on the program's UI thread (needs an X display: xvfb-run).
			// Mono's WindowsFormsSynchronizationContext posts to the thread that made the first
			// control of the process, which another test may have made; this one posts to this thread.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			try
			{
				// Installed while AutoInstall is off, so no Forms context replaces it.
				SynchronizationContext.SetSynchronizationContext(new ThisThread());
				_server.Releases("1.1.0.0");
				ProcessUpdates process = new ProcessUpdates();
				int progress = 0;
				bool completed = false;
				process.DownloadProgress += delegate { progress++; };
				process.DownloadComplete += delegate { completed = true; };
				Assert.True(process.HasUpdate(1, 1, Version(1, 0, 0, 0)));
				int runs = _server.InstallerRuns();

				process.GetUpdate();

				Assert.True(WaitFor(() => _server.InstallerRuns() > runs));
				Assert.Contains("\t10\t", File.ReadAllText(_server.History));
				Assert.True(completed);
				Assert.True(progress > 0);
				// The copy in temp matches the served installer byte for byte.
				Assert.Equal(File.ReadAllBytes(_server.Installer), File.ReadAllBytes(Path.Combine(Path.GetTempPath(), Path.GetFileName(_server.Installer))));

				// An https address is downloaded too; nothing serves https here, so it ends in an error.
				_server.DownloadPath = "https" + _server.InstallerUrl.Substring(4);
				_server.Releases("1.1.0.0");
				Assert.True(process.HasUpdate(1, 1, Version(1, 0, 0, 0)));
				completed = false;
				process.GetUpdate();
				// Completion is raised even after the failed https download.
				Assert.True(WaitFor(() => completed));
			}
			finally
			{
				// Turned back on so later tests get the default behaviour.
				WindowsFormsSynchronizationContext.AutoInstall = true;
			}
		}

		[Fact]
		public void A_check_with_the_server_down_throws_to_the_caller()
		{
			// A proxy on a free port where nothing listens, so the check can't reach the server.
			_server.UseProxy(UpdateServer.FreePort());

			// The WebException reaches the caller of CheckUpdate.
			Assert.Throws<WebException>(() => new UpdateClient(1, 1).CheckUpdate(UpdateClient.CheckType.Manual));
		}
	}
}
