/*
 * Runs a one-shot timer for a transfer manager. The thread waits on its condition for up to the
 * timeout. Then, while holding the manager's transfer timer lock, it checks whether the condition
 * was set or interrupted. If neither happened, it sends the transfer end event with true and
 * releases the manager. Any exception is only traced, and the thread then ends.
 */
namespace com.calranex.jtapi
{
	internal sealed class TransferTimerThread : global::java.lang.Thread
	{
		internal int timeoutMillis;
		
		internal string threadName;
		
		internal global::com.calranex.cti.util.Condition condition;
		
		private readonly global::com.calranex.jtapi.TransferManager transferManager;
		
		internal TransferTimerThread(global::com.calranex.jtapi.TransferManager transferManager, int timeoutSeconds)  
		{
			this.transferManager = transferManager;
			this.threadName = "TransferTimerThread";
			this.condition = new global::com.calranex.cti.util.Condition();
			// Converts seconds to milliseconds, for example 30 becomes 30000. The int product
			// wraps for values above about 2,147,483 seconds.
			this.timeoutMillis = timeoutSeconds * 1000;
			base.setName(this.threadName);
		}
		
		public override sealed void run()  
		{
			if (this.transferManager.provider.jtapiImplDebugTraceEnabled())
				{
				this.transferManager.provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append(this).append(" starting up").toString());
			}
			
			try
			{
				if (this.transferManager.provider.jtapiImplDebugTraceEnabled())
					{
					this.transferManager.provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append(this).append(" waiting until notified").toString());
				}
				
				// Returns on a signal or on the timeout; which one happened is decided below from
				// test() and interrupted(), read inside the lock.
				this.condition.waitTrue(this.timeoutMillis);
				lock (this.transferManager.getTransferTimerLock())
				{
					if (!this.condition.test() && !this.condition.interrupted())
						{
						if (this.transferManager.provider.jtapiImplDebugTraceEnabled())
							{
							this.transferManager.provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append(this).append(" TxMgr timer expired; clearing TxMgr").toString());
						}
						
						// The end event is sent before release so it goes out while the manager is
						// still intact.
						this.transferManager.sendTransferEndEvent(true);
						this.transferManager.release();
					}
					
				}
				
			}
			catch (global::java.lang.Exception exception)
			{
				if (this.transferManager.provider.jtapiImplDebugTraceEnabled())
					{
					this.transferManager.provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append(this).append(" caught Exception: ").append((object) exception).toString());
				}
				
			}
			finally
			{
				if (this.transferManager.provider.jtapiImplDebugTraceEnabled())
					{
					this.transferManager.provider.jtapiImplDebugTrace(new global::java.lang.StringBuffer().append(this).append(" exiting").toString());
				}
				
			}
			
		}
		
		/// <summary>
		/// Every trace line from run starts with this text, for example the manager's own text
		/// followed by " TransferTimerThread".
		/// </summary>
		public override sealed string toString()  
		{
			return new global::java.lang.StringBuffer().append((object) this.transferManager).append(" ").append(this.threadName).toString();
		}
	}

}
