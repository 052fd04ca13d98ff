/*
 * Runs a background thread that keeps a provider connection alive by sending a Heartbeat message
 * once the provider's idle counter rises above 1, checking again every half of the configured
 * timeout. The counter lives on the provider and is shared with it; this thread only increments it
 * while idle. shutdown() clears the running flag, wakes the timed wait early through the
 * auto-reset condition, and joins the thread unless it is called on this thread. The thread also
 * ends on its own if sending fails with an IOException.
 */
using com.calranex.cti.protocol;
using com.calranex.cti.util;
using java.io;
using java.lang;

namespace com.calranex.cti.client.implementation
{
	internal sealed class HeartbeatSendThread : Thread
	{
		internal readonly AutoResetCondition wakeCondition;

		internal readonly Token shutdownToken;

		internal readonly long interval;

		internal bool running;

		internal bool stopped;

		internal Heartbeat heartbeat;

		internal string threadName;

		private readonly Provider provider;

		internal void shutdown()
		{
			// Acts only when take() on the shutdown token returns true and the loop is still
			// running.
			if (this.shutdownToken.take() && this.running)
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" shutting down").toString());
				}
				// running is cleared before the wake so the woken loop sees false and exits
				// instead of waiting again.
				this.running = false;
				this.wakeCondition.set();
				// Joining from the thread itself would never return, so the wait for exit is
				// skipped when shutdown is called on this thread.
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
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append("InterruptedException").append(ex).toString());
						}
					}
				}
			}
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" finished shutting down").toString());
			}
		}

		internal HeartbeatSendThread(Provider provider, long timeoutSeconds)
		{
			this.provider = provider;
			this.wakeCondition = new AutoResetCondition();
			this.shutdownToken = new Token();
			this.running = true;
			this.stopped = false;
			this.heartbeat = new Heartbeat();
			this.threadName = "HeartbeatSendThread";
			// Milliseconds between idle checks, half the timeout: 30 seconds gives 30 * 1000 / 2 =
			// 15000.
			this.interval = timeoutSeconds * 1000L / 2L;
			base.setName(this.threadName);
		}

		public sealed override string toString()
		{
			return new StringBuffer().append(this.provider).append(" ").append(this.threadName).toString();
		}

		public sealed override void run()
		{
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" starting up").toString());
			}
			try
			{
				while (this.running)
				{
					// Counting from 0, two passes increment and wait (0 to 1, then 1 to 2) before
					// the third pass sends; after a send the loop checks again without waiting.
					if (this.provider.idleHeartbeatCount > 1)
					{
						try
						{
							this.provider.SendMessage((Message)this.heartbeat);
						}
						catch (IOException ex)
						{
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" Exception in sending HeartBeats").append(ex).toString());
							// A failed send ends the loop, so the thread stops without any
							// shutdown() call.
							this.running = false;
						}
					}
					else
					{
						this.provider.idleHeartbeatCount++;
						// Returns after one interval, or earlier when shutdown() sets the
						// condition.
						this.wakeCondition.waitTrue(this.interval);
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
