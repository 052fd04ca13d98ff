/*
 * Runs a background thread that reopens a lost provider connection. It starts paused;
 * startRetrying() waits a random delay and then releases it, after which run() calls the
 * provider's tryOpen() repeatedly and pauses again once the provider reports open. The retry count
 * is kept on the provider, and attempts stop after maxRetries unless maxRetries is 0. Some
 * CCNException codes end retrying for good: the code is mapped to a close reason reported through
 * the provider's events, an alarm is sent with the branch's text, and the thread shuts itself
 * down; other errors wait one retryInterval and try again.
 */
using com.calranex.cti.util;
using java.lang;

namespace com.calranex.cti.client.implementation
{
	internal sealed class ProviderRetryThread : Thread
	{
		internal bool paused;

		internal bool running;

		/// <summary>
		/// Milliseconds; also the upper bound of the random start delay.
		/// </summary>
		internal int retryInterval;

		internal int maxRetries;

		internal readonly Token shutdownToken;

		internal Condition condition;

		internal string threadName;

		private readonly Provider provider;

		/// <summary>Class-initialisation hook that the provider calls before it builds the thread.</summary>
		internal static void xu()
		{
		}

		public void startRetrying()
		{
			// Math.random() is below 1, so the truncated delay lies in [0, retryInterval): with
			// 5000 ms and a draw of 0.4 it is 2000.
			int delay = (int)(Math.random() * this.retryInterval);
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append("waiting for ").append(delay).append(" msecs").toString());
			}
			try
			{
				Thread.sleep((long)delay);
			}
			catch (InterruptedException ex)
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" Interrupted exception").append(ex).toString());
				}
			}
			// paused is cleared before set() so the woken run() loop takes the retry branch.
			this.paused = false;
			this.condition.set();
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" starting retries").toString());
			}
		}

		internal void shutdown()
		{
			// Does not join, so run() can call this directly from its failure branches; the loop
			// ends at its next check of running.
			if (this.shutdownToken.take() && this.running)
			{
				if (this.provider.traceModule.miscDebugTraceEnabled())
				{
					this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" shutting down").toString());
				}
				this.running = false;
				this.condition.set();
			}
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" finished shutting down").toString());
			}
		}

		internal ProviderRetryThread(Provider provider, int retryIntervalSeconds, int maxRetries)
		{
			this.provider = provider;
			this.paused = true;
			this.running = true;
			this.shutdownToken = new Token();
			this.condition = new Condition();
			this.threadName = "ProviderRetryThread";
			// Seconds to milliseconds, e.g. 5 becomes 5000.
			this.retryInterval = retryIntervalSeconds * 1000;
			this.maxRetries = maxRetries;
			base.setName(this.threadName);
		}

		public void stopRetrying()
		{
			this.paused = true;
			this.condition = new Condition();
			if (this.provider.traceModule.miscDebugTraceEnabled())
			{
				this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" stopping retries").toString());
			}
		}

		private void reportFailure(int errorCode)
		{
			// Maps an error code to a close reason, defaulting to 103: -1932787632 gives 102, 106
			// (the retry-limit case from run()) stays 106, and any unlisted code, such as
			// -1932787496, gives 103.
			int reason = 103;
			if (-1932787632 == errorCode)
			{
				reason = 102;
			}
			else if (-1932787616 == errorCode)
			{
				reason = 101;
			}
			else if (-1932787617 == errorCode)
			{
				reason = 100;
			}
			else if (-1932787504 == errorCode)
			{
				reason = 104;
			}
			else if (-1932787503 == errorCode)
			{
				reason = 105;
			}
			else if (-1932787495 == errorCode)
			{
				reason = 9;
			}
			else if (106 == errorCode)
			{
				reason = 106;
			}
			this.provider.providerEvents.ProviderClosed(reason);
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
						this.condition = new Condition();
						if (this.provider.traceModule.miscDebugTraceEnabled())
						{
							this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" waiting until notified").toString());
						}
						// Waits with no timeout until startRetrying() or shutdown() calls set() on
						// the current condition.
						this.condition.waitTrue();
					}
					else
					{
						try
						{
							// maxRetries of 0 means no limit. Otherwise, with retryCount starting
							// at 0 and maxRetries 3, the counts 0 to 3 pass the check, giving four
							// tryOpen() calls before the limit branch.
							if (this.provider.retryCount <= this.maxRetries || 0 == this.maxRetries)
							{
								this.provider.configuredPorts = true;
								this.provider.retryCount++;
								this.provider.tryOpen();
								if (this.provider.isOpen)
								{
									// Success resets the shared counter and pauses until
									// startRetrying() is called again.
									this.provider.retryCount = 0;
									this.stopRetrying();
								}
							}
							else
							{
								if (this.provider.traceModule.miscDebugTraceEnabled())
								{
									this.provider.traceModule.miscDebugTrace("Provider Reconnect Attempts Exceeded maximum limit");
								}
								// Pauses, reports close reason 106, then ends the loop; shutdown()
								// here only clears running and sets the condition.
								this.stopRetrying();
								this.reportFailure(106);
								this.shutdown();
							}
						}
						catch (CCNException ex)
						{
							int num = ex.getHResult();
							// These codes end retrying: pause, report the mapped reason, send an
							// alarm with the branch's text, and shut down.
							if (num == -1932787632 || num == -1932787616 || num == -1932787504 || num == -1932787503 || num == -1932787617)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" invalid credentials or incompatible Calranex JTAPI version").toString());
								this.shutdown();
							}
							else if (num == -1932787495 || num == -1932787496)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" User certificate compromised or invalid certificate used").toString());
								this.shutdown();
							}
							else if (num == -1932787497)
							{
								if (this.provider.traceModule.miscDebugTraceEnabled())
								{
									this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" retry-opening at same server, got exception with error CTIERR_DUPLICATE_CERTIFICATE_USED ").append("CCNException = ").append(ex).toString());
								}
								// This code neither pauses nor waits: the flag is set on the
								// provider and the loop goes straight to another tryOpen().
								this.provider.deviceEMLoginStatusChangeNotify = true;
							}
							else if (num == -1932787432 || num == -1932787431 || num == -1932787403)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" sso feature not enabled, or expired sso ticket used, or invalid sso ticket size").toString());
								this.shutdown();
							}
							else if (num == -1932787427)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" User password is expired, unable to log in. User can reset their password.").toString());
								this.shutdown();
							}
							else if (num == -1932787426)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" User password is expired, unable to log in. An administrator needs to reset the user's password.").toString());
								this.shutdown();
							}
							else if (num == -1932787425)
							{
								this.stopRetrying();
								this.reportFailure(num);
								this.provider.traceModule.sendInfoAlarm(this.provider.calledPartyPi, this.provider.callingParty, new StringBuffer().append(this.provider.ProviderOpenCompleted).append(" Unable to login. User account is locked.").toString());
								this.shutdown();
							}
							else
							{
								if (this.provider.traceModule.miscDebugTraceEnabled())
								{
									this.provider.traceModule.miscDebugTrace(new StringBuffer().append(this).append(" waiting for ").append(this.retryInterval).append(" msecs").append("CCNException = ").append(ex).toString());
								}
								// Any other error waits one retryInterval on a fresh condition;
								// shutdown() setting the current condition cuts that wait short.
								this.condition = new Condition();
								this.condition.waitTrue((long)this.retryInterval);
							}
						}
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

		public sealed override string toString()
		{
			return new StringBuffer().append(this.provider).append(" ").append(this.threadName).toString();
		}
	}
}
