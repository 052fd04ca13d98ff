/*
 * A signal that threads wait on under the object's monitor. set raises it and wakes all waiters,
 * and the first waiter to see it consumes it, so each set lets at most one waitTrue call return
 * true. interrupt ends all current and later waits with a false result. set, waitTrue and
 * interrupt change the flags only while holding the monitor.
 */
using System;

namespace com.calranex.cti.util
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class AutoResetCondition : global::java.lang.Object
	{
		
		/// <summary>
		/// Once true it is never cleared, and every later waitTrue returns false.
		/// </summary>
		internal bool interrupted;

		internal bool signaled;

		/// <summary>
		/// Marks that the current signal has yet to be consumed; the returning waiter clears it
		/// together with signaled.
		/// </summary>
		internal bool pendingReset;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AutoResetCondition()
		{
			interrupted = false;
			signaled = false;
			pendingReset = false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void @set()
		{
			// The unlocked check skips the monitor when the signal is already raised, and the
			// second check under the lock keeps two setters from both notifying.
			if ((!signaled))
			{
				global::System.Threading.Monitor.Enter((object)this);
				try
				{
					if ((!signaled))
					{
						signaled = true;
						pendingReset = true;
						global::java.lang.Object.instancehelper_notifyAll(this);
					}
				}
				finally
				{
					global::System.Threading.Monitor.Exit((object)this);
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool waitTrue(long l)
		{
			// The absolute deadline lets the remaining time be recomputed after each wakeup,
			// because wait can return early.
			long deadline = global::java.lang.System.currentTimeMillis() + l;
			long remaining = l;
			bool result;
			global::System.Threading.Monitor.Enter((object)this);
			try
			{
				if ((!interrupted))
				{
					// A signal raised before this call is kept and ends the wait at once.
					// An argument of -1 waits without limit; any other value is a timeout in
					// milliseconds, and zero or negative returns at once.
					while (!signaled && !interrupted && (l == -1 || remaining > 0))
					{
						try
						{
							if ((l == -1))
							{
								global::java.lang.Object.instancehelper_wait(this);
							}
							else
							{
								global::java.lang.Object.instancehelper_wait(this, remaining);
							}
						}
						catch (global::java.lang.InterruptedException e)
						{
							// An interrupt of the waiting thread is swallowed, and the loop simply
							// waits again.
							global::java.lang.Throwable.instancehelper_getCause(e);
						}
						remaining = deadline - global::java.lang.System.currentTimeMillis();
						// If the clock went backwards, the remaining time would exceed the full
						// timeout, so the wait restarts with the full l.
						if ((remaining > l))
						{
							deadline = global::java.lang.System.currentTimeMillis() + l;
							remaining = l;
						}
					}
				}
				// This also runs when interrupted, so a pending signal is still consumed even
				// though the call returns false.
				result = signaled;
				if ((pendingReset))
				{
					signaled = false;
					pendingReset = false;
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)this);
			}
			return !interrupted && result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void interrupt()
		{
			global::System.Threading.Monitor.Enter((object)this);
			try
			{
				interrupted = true;
				global::java.lang.Object.instancehelper_notifyAll(this);
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)this);
			}
		}

		public bool test()
		{
			return signaled;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool waitTrue()
		{
			return waitTrue(-1L);
		}
	}
}
