using System;
using System.Data;
using System.Messaging;
using LinkCommon;
using LinkCommon.Datasets;
using Xunit;

namespace SelteTec.Tests.Transfer
{
	/// <summary>
	/// System.Messaging over Mono's RabbitMQ provider; needs rabbitmq-server running on this machine.
	/// The unreachable queue comes last: once a process has used a second host, Mono's provider
	/// keeps a closed connection and every later queue call in that process fails.
	/// </summary>
	public class QueueTests
	{
		[Fact]
		public void SendListDatabaseReachesTheQueue()
		{
			if (Environment.GetEnvironmentVariable("MONO_MESSAGING_PROVIDER") == null)
				Environment.SetEnvironmentVariable("MONO_MESSAGING_PROVIDER", "rabbitmq");
			string path = @".\private$\SelteTecTransferTest";
			Options.Instance.PurchasingQueue = path;
			Options.Instance.AdminQueue = @"127.0.0.1:1\private$\SelteTecTransferTest";
			Assert.True(LCMain.GoodQueue(TransferTarget.Purchasing));
			var receiver = new MessageQueue(path) { Formatter = new BinaryMessageFormatter() };
			receiver.Purge();

			var ds = new CYVEVIAListDS();
			DataRow job = ds.Job.NewRow();
			job["JobNumber"] = "T100";
			ds.Job.Rows.Add(job);
			LCMain.SendListDatabase(ds, TransferTarget.Purchasing, path);

			Message message = receiver.Receive(TimeSpan.FromSeconds(10));
			var back = (CYVEVIAListDS)message.Body;
			Assert.Equal("T100", message.Label);
			Assert.Equal("T100", back.Job[0].JobNumber);
			Assert.False(LCMain.GoodQueue(TransferTarget.Admin));
		}
	}
}
