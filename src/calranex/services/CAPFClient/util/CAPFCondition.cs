/*
 * A one-shot signal that threads wait on: set() raises it and wakes all waiters, reset() lowers
 * it, and interrupt() wakes waiters without raising it, optionally recording a cause code. State
 * changes and waits use the object's own monitor.
 */
namespace com.calranex.services.CAPFClient.util
{
	using com.calranex.services.CAPFClient.client;

	public sealed class CAPFCondition:System.Object
	{
		internal bool interruptedFlag = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void set()
		{
			// The unlocked check skips locking once the signal is raised, and the check is
			// repeated under the lock so only the first setter pulses.
			if (!signaled)
			{
				lock (this)
				{
					if (!signaled)
					{
						signaled = true;
						System.Threading.Monitor.PulseAll(this);
					}
				}
			}
		}
		/// <summary>
		/// Cause stays at this value until interrupt(int) supplies one; interrupt() without an
		/// argument leaves it unchanged.
		/// </summary>
		public static int INITIAL_CAUSE = - 1;
		
		/// <summary>This value is set by 
		/// interrupt(int) 
		/// </summary>
		internal int cause = INITIAL_CAUSE;
		internal bool signaled = false;
		
		/// <summary>Creates a new CAPFCondition with default values
		/// <br>signaled = false
		/// 
		/// </br>
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CAPFCondition()
        {
		}
		
		/// <seealso cref="waitTrue()">
		/// </seealso>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool waitTrue(long l)
		{
			if (!signaled)
			{
				lock (this)
				{
					// Waiting is skipped once interrupted; reset() clears only signaled, so while
					// interruptedFlag stays set, waits return at once.
					if (!signaled && !interruptedFlag)
					{
						try
						{
							// A value of -1 waits with no time limit, and any other value is
							// passed as the wait timeout. Only one wait is done, so after a
							// timeout, an interrupt or a spurious wakeup the method returns with
							// signaled possibly still false.
							if (l == - 1)
                            {
                                java.lang.Object.instancehelper_wait(this);
                            }
							else
                            {
                                java.lang.Object.instancehelper_wait(this, l);
                            }
						}
						catch (java.lang.InterruptedException e)
						{
							// An InterruptedException is logged and not rethrown, and the method
							// then reports the current signaled value.
							CAPFClientMgr.OUT.errorTrace(new java.lang.StringBuffer().append(this).append(".wait(true) : caught exception ").append(e).toString());
						}
					}
				}
			}
			return signaled;
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void reset()
		{
			signaled = false;
		}
		
		/// <seealso cref="waitTrue(long)">
		/// </seealso>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void interrupt()
		{
			lock (this)
			{
				interruptedFlag = true;
				System.Threading.Monitor.PulseAll(this);
			}
		}
		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void interrupt(int i)
		{
			lock (this)
			{
				interruptedFlag = true;
				cause = i;
				System.Threading.Monitor.PulseAll(this);
			}
		}
		
        public bool interrupted()
		{
			return interruptedFlag;
		}
		
        public int getCause()
		{
			return cause;
		}
		
        public bool test()
		{
			return signaled;
		}
		
		/// <seealso cref="waitTrue(long)">
		/// </seealso>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool waitTrue()
		{
			return waitTrue(- 1L);
		}
	}
}
