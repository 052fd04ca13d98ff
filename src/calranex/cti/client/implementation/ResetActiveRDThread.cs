/*
 * Runs one call to setActiveRemoteDestination on a device on its own thread, passing the stored
 * destination and true. While the call runs, the provider's currentThread flag is true, and the
 * finally block clears it on every path, including a null device or a thrown exception. A
 * CCNException from the call is traced with its error code and not rethrown, and a null device is
 * only traced.
 */
using java.lang;

namespace com.calranex.cti.client.implementation
{
	internal sealed class ResetActiveRDThread : Thread
	{
		internal Device device;

		internal string destination;

		internal string threadName;

		private readonly Provider provider;

		internal ResetActiveRDThread(Provider provider, Device device, string destination)
		{
			this.provider = provider;
			this.device = null;
			this.destination = null;
			this.threadName = "ResetActiveRDThread";
			this.device = device;
			this.destination = destination;
			base.setName(this.threadName);
		}

		public sealed override string toString()
		{
			return new StringBuffer().append(this.provider).append(" ").append(this.threadName).toString();
		}

		public sealed override void run()
		{
			try
			{
				if (this.device != null)
				{
					if (this.provider.traceModule.miscDebugTraceEnabled())
					{
						this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" ").append(this.device.getName()).append(": ResetActiveRDThread starting up").toString());
					}
					// Set before the call and cleared in finally, so the flag does not stay true
					// after run() ends.
					this.provider.currentThread = true;
					try
					{
						this.device.setActiveRemoteDestination(this.destination, true);
					}
					catch (CCNException ex)
					{
						int i = ex.getHResult();
						if (this.provider.traceModule.protocolDebugTraceEnabled())
						{
							this.provider.traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" ").append(this.device.getName()).append(": ResetActiveRDThread: Error in resetting active RD (").append(this.destination).append("):").append(i).toString());
						}
					}
				}
				else
				{
					if (this.provider.traceModule.protocolDebugTraceEnabled())
					{
						this.provider.traceModule.protocolDebugTrace(new StringBuffer().append(this).append(": ResetActiveRDThread: ERROR!! dev is NULL?!").toString());
					}
				}
			}
			finally
			{
				if (this.device != null && this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" ").append(this.device.getName()).append(": ResetActiveRDThread exiting").toString());
				}
				this.provider.currentThread = false;
			}
		}
	}
}
