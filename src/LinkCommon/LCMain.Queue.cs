using System;
using System.Messaging;
using LinkCommon.Datasets;

namespace LinkCommon
{
	public static partial class LCMain
	{
		/// <summary>
		/// Sends the prepared listing to the queue at queueName, labelled with its job number. The
		/// body is the binary serialized dataset, so the receiver reads back a CYVEVIAListDS, and
		/// AppSpecific carries the target.
		/// </summary>
		public static void SendListDatabase(CYVEVIAListDS listDS, TransferTarget target, string queueName)
		{
			using (MessageQueue queue = new MessageQueue(queueName))
			{
				Message message = new Message(listDS, new BinaryMessageFormatter());
				message.Label = listDS.Job[0].JobNumber;
				message.AppSpecific = (int)target;
				queue.Send(message);
			}
		}

		/// <summary>
		/// Whether the target's queue from the options (PurchasingQueue or AdminQueue) answers a
		/// Peek. An empty queue answers with a timeout: IOTimeout, or Generic under Mono's RabbitMQ
		/// provider. A host that cannot be reached throws the provider's own exception (RabbitMQ's
		/// BrokerUnreachableException), which counts as not reached.
		/// </summary>
		public static bool GoodQueue(TransferTarget target)
		{
			string queueName = target == TransferTarget.Admin ? Options.Instance.AdminQueue : Options.Instance.PurchasingQueue;
			try
			{
				using (MessageQueue queue = new MessageQueue(queueName))
				{
					queue.Peek(TimeSpan.Zero);
				}
			}
			catch (MessageQueueException ex)
			{
				return ex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout || ex.MessageQueueErrorCode == MessageQueueErrorCode.Generic;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
