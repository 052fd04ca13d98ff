/*
 * Provides a one-shot boolean flag that threads can block on through the object's own monitor.
 * Callers wait with waitTrue, with or without a timeout, until another thread calls set. set flips
 * state to true and wakes every waiter, and nothing in the class sets it back to false. interrupt
 * also wakes all waiters and marks the condition interrupted, optionally recording a cause code,
 * so those waits return the current state, usually false. The interrupted flag is never cleared
 * either, so every later wait returns at once.
 */
using System.Runtime.CompilerServices;
using System.Threading;

using com.calranex.services.tracing;

using java.lang;

namespace com.calranex.cti.util {
    // Creates a condition that can be waited on
    
    public sealed class Condition: Object {
        // Internal handling
        
        internal bool wasInterrupted;
        /// <summary>
        /// Becomes true only in set and is read without the lock in several methods, so callers can
        /// skip locking once it is set.
        /// </summary>
        internal bool state;
        /// <summary>
        /// Cause code passed to interrupt(int); it holds CountedCondition.INITIAL_CAUSE, -1, until
        /// such a call.
        /// </summary>
        internal int cause;
        /// <summary>
        /// Optional sink for timeout and exception messages; null turns the messages off.
        /// </summary>
        private Trace trace;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Condition() {
            wasInterrupted = false;
            cause = CountedCondition.INITIAL_CAUSE;
            state = false;
            trace = null;
        } 
        
        // Checks the state of the condition
        public bool test() {
            return state;
        } 
        
        // Waits for the condition to become true
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool waitTrue(long l) {
            // An absolute deadline lets repeated wakeups shorten the remaining wait instead of
            // restarting the full timeout each time.
            long deadline = java.lang.System.currentTimeMillis() + l;
            long remaining = l;
            if (!state)
            {
                var lockObject = this;
                Monitor.Enter(lockObject);
                try
                {

                    // Loops because wait can return early on spurious wakeups or a caught
                    // exception; each pass rechecks all three exit reasons.
                    while (!state && !wasInterrupted && remaining > 0L)
                    {
                        try
                        {
                            wait(remaining);
                            // Reaching here with state still false and no interrupt means the wait
                            // ran out or woke spuriously, so a timeout is traced.
                            if (!state && !wasInterrupted && trace != null)
                                trace.println
                                    ("Condition:  timeout occurred time=" + l);
                        }
                        catch (InterruptedException interruptedexception)
                        {
                            if (trace != null)
                                trace.println
                                    ("Condition: caught exception: " +
                                     interruptedexception);
                        }
                        remaining = deadline - java.lang.System.currentTimeMillis();
                        // A remaining time larger than the original timeout means the system clock
                        // moved backwards, so the deadline restarts. For example, with l = 1000
                        // and a 5000 ms jump back after 400 ms, remaining becomes 5600 and is
                        // reset to 1000.
                        if (remaining > l)
                        {
                            deadline = java.lang.System.currentTimeMillis() + l;
                            remaining = l;
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }
            // Read after the lock is released; false means the wait timed out or was interrupted.
            return state;
        } 
        
        // Sets the state and notifies all waiters
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void @set() {
            // The unlocked check skips the monitor when the flag is already set; the second check
            // inside the lock makes notifyAll run only once.
            if (!state)
            {
                var lockObject = this;
                Monitor.Enter(lockObject);
                try
                {
                    if (!state)
                    {
                        state = true;
                        notifyAll();
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }
        } 
        
        // Waits infinitely for the condition to become true
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool waitTrue() {
            if (!state)
            {
                var lockObject = this;
                Monitor.Enter(lockObject);
                try
                {
                    // Waits with no time limit until set or interrupt; an InterruptedException is
                    // traced and the wait resumes.
                    while (!state && !wasInterrupted)
                    {
                        try
                        {
                            wait();
                        }
                        catch (InterruptedException interruptedexception)
                        {
                            if (trace != null)
                                trace.println
                                    ("Condition: caught exception: " +
                                     interruptedexception);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }
            return state;
        } 
        
        public void setTrace(Trace t) {
            trace = t;
        } 
        
        // Interrupts any waitTrue() calls waiting on the
        // condition, causing them to time out
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void interrupt() {
            var lockObject = this;
            Monitor.Enter(lockObject);
            try
            {
                // The flag is set under the lock before notifyAll, so a woken waiter's loop check
                // sees it and exits.
                wasInterrupted = true;
                notifyAll();
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        } 
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void interrupt(int i) {
            var lockObject = this;
            Monitor.Enter(lockObject);
            try
            {
                // Same as interrupt() but also records a cause code that getCause returns.
                wasInterrupted = true;
                cause = i;
                notifyAll();
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        } 
        
        // Checks whether the condition has been interrupted
        public bool interrupted() {
            return wasInterrupted;
        } 
        
        public int getCause() {
            return cause;
        }
    }
}
