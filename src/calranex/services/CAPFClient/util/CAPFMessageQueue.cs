namespace com.calranex.services.CAPFClient.util
{
	/// <summary>
	/// The queue between the receive thread and the event thread. isAvailable waits a short while
	/// for a message, so the event thread's loop doesn't spin while the queue is empty.
	/// </summary>
	public sealed class CAPFMessageQueue : java.lang.Object
	{
		private readonly System.Collections.Generic.Queue<object> messages = new System.Collections.Generic.Queue<object>();

		public void put(object message)
		{
			lock (messages)
			{
				messages.Enqueue(message);
				System.Threading.Monitor.PulseAll(messages);
			}
		}

		public object get()
		{
			lock (messages)
			{
				while (messages.Count == 0)
				{
					System.Threading.Monitor.Wait(messages);
				}
				return messages.Dequeue();
			}
		}

		public bool isAvailable()
		{
			lock (messages)
			{
				if (messages.Count == 0)
				{
					System.Threading.Monitor.Wait(messages, 100);
				}
				return messages.Count > 0;
			}
		}
	}
}
