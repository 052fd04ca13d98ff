/*
 * Counts calls to set and lets a thread block until the count reaches a target. waitForCount
 * stores the target in targetCount and then waits once on the monitor. set increments count and
 * wakes waiters only when the target is reached, clearing targetCount to -1. interrupt and
 * resetTimer also wake waiters, setting flags the caller can read afterwards through interrupted
 * and getIsResetTimer. The result only says whether count reached the target, so a wake for any
 * other reason returns false.
 */
using System.Runtime.CompilerServices;
using System.Threading;

using java.lang;

namespace com.calranex.cti.util {
    public sealed class CountedCondition: Object {
        // Internal handling
        
        internal int count;
        /// <summary>
        /// Cause value meaning no interrupt(int) has happened yet; Condition also starts from it.
        /// </summary>
        public static int INITIAL_CAUSE = -1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool waitForCount(int i, long l) {
            // Cleared at the start of each wait so getIsResetTimer reports only a reset that
            // happened during this wait.
            timerReset = false;
            // A negative target is refused at once; -1 doubles as the no-target marker that set
            // checks.
            if (i < 0)
                return false;
            targetCount = i;
            if (count < i)
            {
                var lockObject = this;
                Monitor.Enter(lockObject);
                try
                {
                    // Rechecked under the lock because set may reach the target between the first
                    // check and Monitor.Enter. There is a single wait here, not a loop.
                    if (count < i && !wasInterrupted)
                    {
                        try
                        {
                            // -1 is the no-timeout marker that the one-argument overload passes.
                            if (l == -1L)
                                wait();
                            else
                                wait(l);
                        }
                        catch (InterruptedException interruptedexception)
                        {
                            interruptedexception.getCause();
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(lockObject);
                }
            }
            // Example: after three set calls, waitForCount(5, 1000) returns false on timeout,
            // while waitForCount(2) returns true at once.
            return count >= i;
        } 
        
        // Sets the condition
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void @set() {
            var lockObject = this;
            Monitor.Enter(lockObject);
            try
            {
                count = count + 1;
                // Notifies only when a target is pending and met; with no waiter, targetCount is
                // -1 and set just counts. Example: with target 2, count goes to 1 and then 2, and
                // the second call wakes the waiter.
                if (count >= targetCount && targetCount != -1)
                {
                    targetCount = -1;
                    notifyAll();
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        } 
        
        // Waits for the count to become equal or greater than i. Returns true
        // when
        // the count has been reached.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool waitForCount(int i) {
            return waitForCount(i, -1L);
        } 
        
        // Interrupts any waitForCount() calls waiting on
        // this
        // counted condition, causing them to time out
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void interrupt() {
            var lockObject = this;
            Monitor.Enter(lockObject);
            try
            {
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
                wasInterrupted = true;
                cause = i;
                notifyAll();
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        } 
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void resetTimer() {
            var lockObject = this;
            Monitor.Enter(lockObject);
            try
            {
                // Wakes waiters without changing count, so waitForCount returns false and the
                // caller can tell this apart from a timeout through getIsResetTimer.
                timerReset = true;
                notifyAll();
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        } 
        
        public bool interrupted() {
            return wasInterrupted;
        } 
        
        public int test() {
            return count;
        } 
        
        public int getCause() {
            return cause;
        } 
        
        public bool getIsResetTimer() {
            return timerReset;
        }
        /// <summary>
        /// Count a waiter is blocked on, or -1 when none is pending.
        /// </summary>
        internal int targetCount;
        internal bool wasInterrupted;

        // Creates a counted condition that can be waited on
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CountedCondition() {
            count = 0;
            targetCount = -1;
            wasInterrupted = false;
            cause = INITIAL_CAUSE;
            timerReset = false;
        } 
        internal int cause;
        internal bool timerReset;
    }
}
