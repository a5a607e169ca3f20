using System;
using System.IO;
using Teldazo.MailClient;
using Xunit;

namespace SelteTec.Tests.Transfer
{
	public class MailTests
	{
		/// <summary>
		/// The mail-client stand-in (stubs/MailClient, libmapi32.so beside SelteTec.exe) writes the
		/// message into $MAPI_OUTBOX.
		/// </summary>
		[Fact]
		public void MessageReachesTheOutbox()
		{
			string outbox = Path.Combine(Path.GetTempPath(), "outbox-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MAPI_OUTBOX", outbox);
			var oMsg = new MapiMailMessage("Listing Job T100");
			oMsg.Recipients.Add("orders@fabricator.example");
			oMsg.Files.Add("/tmp/T100.zip");
			oMsg.ShowDialog();
			string[] sent = Directory.GetFiles(outbox);
			Assert.Single(sent);
			Assert.Equal(new[] { "To: orders@fabricator.example", "Subject: Listing Job T100", "Attachment: /tmp/T100.zip" },
				File.ReadAllText(sent[0]).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			Directory.Delete(outbox, true);
		}
	}
}
