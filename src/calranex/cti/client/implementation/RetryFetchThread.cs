/*
 * Runs a background thread that, once released by startRetryingFetch(), asks the provider for one
 * device's device and line information a single time. The provider's ctiDebugTraceEnabled
 * collection is used as the record of device names already tried: the name is added before the
 * request is sent, so a later release for the same name only traces and pauses. After each
 * attempt, whether it completes or fails with a CCNException, the thread pauses again; any other
 * exception pauses it and ends run(). shutdown() clears running, wakes the wait and joins unless
 * it is called on this thread.
 */
using com.calranex.cti.protocol;
using com.calranex.cti.util;
using java.lang;

namespace com.calranex.cti.client.implementation
{
	internal sealed class RetryFetchThread : Thread
	{
		internal string deviceName;

		internal bool paused;

		internal bool running;

		internal readonly Token shutdownToken;

		internal Condition condition;

		internal string threadName;

		private readonly Provider provider;

		internal void shutdown()
		{
			if (this.shutdownToken.take() && this.running)
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" shutting down").toString());
				}
				this.running = false;
				this.condition.set();
				// Skips joining when shutdown runs on this thread itself, since join would never
				// return.
				if (!base.equals(Thread.currentThread()))
				{
					if (this.provider.traceModule.miscDebugTraceEnabled())
					{
						this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" waiting for exit").toString());
					}
					try
					{
						this.join();
					}
					catch (InterruptedException ex)
					{
						if (this.provider.traceModule.miscDebugTraceEnabled())
						{
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append("Interrupted Exception").append(ex).toString());
						}
					}
				}
			}
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" finished shutting down").toString());
			}
		}

		internal RetryFetchThread(Provider provider, string deviceName)
		{
			this.provider = provider;
			this.paused = true;
			this.running = true;
			this.shutdownToken = new Token();
			this.condition = new Condition();
			this.threadName = "RetryFetchThread";
			this.deviceName = deviceName;
			base.setName(this.threadName);
		}

		public void startRetryingFetch()
		{
			if (this.provider.traceModule.protocolDebugTraceEnabled())
			{
				this.provider.traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" starting fetch retry").toString());
			}
			// paused is cleared before set() so the woken loop goes on to the fetch branches.
			this.paused = false;
			this.condition.set();
		}

		public void stopRetryingFetch()
		{
			if (this.provider.traceModule.protocolDebugTraceEnabled())
			{
				this.provider.traceModule.protocolDebugTrace(new StringBuffer().append(this).append(" stopping fetch retry").toString());
			}
			this.paused = true;
			// A fresh condition is installed, so the next paused wait blocks until
			// startRetryingFetch() or shutdown() sets it.
			this.condition = new Condition();
		}

		public sealed override string toString()
		{
			return new StringBuffer().append(this.provider).append(" ").append(this.threadName).toString();
		}

		public sealed override void run()
		{
			try
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" starting up").toString());
				}
				while (this.running)
				{
					if (this.paused)
					{
						if (this.provider.traceModule.miscDebugTraceEnabled())
						{
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" waiting until notified").toString());
						}
						this.condition.waitTrue();
					}
					else if (this.provider.ctiDebugTraceEnabled.contains(this.deviceName))
					{
						if (this.provider.traceModule.miscDebugTraceEnabled())
						{
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" Already retried once to get the device and line info for this device : ").append(this.deviceName).toString());
						}
						this.stopRetryingFetch();
					}
					else
					{
						// Added before sending, so a failed request still counts as the one try.
						this.provider.ctiDebugTraceEnabled.addElement(this.deviceName);
						try
						{
							try
							{
								// The request id from sendRequest is passed with the response
								// Class to the provider, and the cast result is discarded.
								int requestId = this.provider.sendRequest(new ProviderGetSingleDeviceAndLinesRequest(this.provider.getRequestID(), this.deviceName));
								Class responseClass;
								// The response Class is looked up once and cached in the static
								// Provider.deviceID field.
								if (Provider.deviceID == null)
								{
									responseClass = Provider.classForName("com.calranex.cti.protocol.ProviderGetSingleDeviceAndLinesResponse");
									Provider.deviceID = responseClass;
								}
								else
								{
									responseClass = Provider.deviceID;
								}
								_ = (ProviderGetSingleDeviceAndLinesResponse)this.provider.I(requestId, responseClass);
							}
							catch (CCNException ex)
							{
								// A CCNException is traced with its error code and swallowed, so
								// control falls through to stopRetryingFetch() below.
								int num = ex.getHResult();
								if (this.provider.traceModule.protocolDebugTraceEnabled())
								{
									this.provider.traceModule.protocolDebugTrace(new StringBuffer().append(this).append("Error in retrying fetch for device: ").append(this.deviceName).append(" with error: ").append(num).toString());
								}
							}
						}
						catch (System.Exception)
						{
							// Any other exception pauses the thread first, then propagates out of
							// run(), ending it after the finally trace.
							this.stopRetryingFetch();
							throw;
						}
						// Pauses after every handled attempt; the loop then waits until the next
						// startRetryingFetch().
						this.stopRetryingFetch();
					}
				}
			}
			finally
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" exiting").toString());
				}
			}
		}
	}
}
