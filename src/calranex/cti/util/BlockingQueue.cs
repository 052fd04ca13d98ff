/*
 * A growable circular-array FIFO queue of non-null objects that consumer threads block on.
 * Producers call put, which hands off to enqueue. Consumers call take for the oldest item or
 * takeAll to drain every queued item at once. Each comes in an untimed form that waits until
 * something arrives and a timed form that returns null once the timeout passes. All mutable state
 * is guarded by the syncRoot monitor, and enqueue wakes waiters with notifyAll only while the
 * shared waiting flag is set. With statistics on, each successful take adds its elapsed time, less
 * a clock overhead measured at class load, to running totals.
 */
namespace com.calranex.cti.util
{
    public sealed class BlockingQueue : global::java.lang.Object
    {
        static BlockingQueue()
        {
            long first = java.lang.System.currentTimeMillis();
            long second = java.lang.System.currentTimeMillis();
            // Twice the gap between two back-to-back clock reads stands in for the cost of the two
            // reads each take makes; reads 1 ms apart give an overhead of 2 ms.
            long overhead = (second - first) * 2L;
            // A negative gap, which a wall clock stepping backwards can produce, is clamped to 0
            // so the subtraction can never inflate recorded take times.
            global::com.calranex.cti.util.BlockingQueue.timingOverhead = (overhead >= 0L ? overhead : 0L);
        }

        /// <summary>
        /// Set only by the Trace constructor and otherwise null; it is used only to log interrupts
        /// in the untimed take and takeAll.
        /// </summary>
        global::com.calranex.services.tracing.Trace trace;

        /// <summary>
        /// Ring buffer holding count items in order starting at head and wrapping at the end; it
        /// has one slot more than the requested capacity, and removed slots are nulled.
        /// </summary>
        object[] items;

        /// <summary>
        /// Amount added to the capacity on each growth; zero or negative means the capacity doubles
        /// instead.
        /// </summary>
        readonly int growBy;

        /// <summary>
        /// Index of the oldest item, the next one a take returns.
        /// </summary>
        int head;

        /// <summary>
        /// Index where enqueue writes the next item.
        /// </summary>
        int tail;

        /// <summary>
        /// Monitor for every lock, wait and notifyAll here; the take methods call enqueue-side
        /// helpers like dequeue and drainAll while already holding it, which works because the
        /// monitor is reentrant.
        /// </summary>
        readonly object syncRoot;

        int count;

        /// <summary>
        /// High-water mark of count, updated on every enqueue whether or not statistics are
        /// enabled, and cleared only by resetStatistics.
        /// </summary>
        int maxLength;

        /// <summary>
        /// Counts items removed rather than calls, so a takeAll returning three items adds 3.
        /// </summary>
        int takeCount;

        long averageTakeMillis;

        long totalTakeMillis;

        /// <summary>
        /// Set by a consumer just before it waits; enqueue calls notifyAll only while this is true.
        /// </summary>
        bool waiting;

        static long timingOverhead;

        bool collectStatistics;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlockingQueue(global::com.calranex.services.tracing.Trace t)
            : this(10, 0)
        {
            this.trace = t;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.lang.InterruptedException" })]
        public void put(object obj)
        {
            // Null is rejected because the take methods return null to mean nothing arrived before
            // the timeout, so a queued null could not be told apart from that.
            if (obj == null)
            {
                throw new global::java.lang.IllegalArgumentException();
            }
            this.enqueue(obj);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.lang.InterruptedException" })]
        public object[] takeAll(long timeout)
        {
            // Thread.interrupted both tests and clears the interrupt flag, so a pending interrupt
            // fails the call before the lock is taken and nothing is removed.
            if (global::java.lang.Thread.interrupted())
            {
                throw new global::java.lang.InterruptedException();
            }
            bool counted = false;
            int taken = 0;
            // Start is read before the lock is acquired, so time spent waiting for the lock counts
            // toward the recorded take time.
            long start = java.lang.System.currentTimeMillis();
            lock (this.syncRoot)
            {
                try
                {
                    object[] drained = this.drainAll();
                    if (drained != null)
                    {
                        taken = drained.Length;
                        counted = true;
                        return drained;
                    }
                    // With a zero or negative timeout, remaining is already at or below 0, so the
                    // loop makes one more drain attempt and returns null without waiting.
                    long remaining = timeout;
                    long waitStart = timeout > 0L ? java.lang.System.currentTimeMillis() : 0L;
                    this.waiting = true;
                    try
                    {
                        while (true)
                        {
                            drained = this.drainAll();
                            // Stopping once remaining reaches 0 also keeps wait from being called
                            // with 0, which in Java's Object.wait means waiting with no time
                            // limit.
                            if (drained != null || remaining <= 0L)
                            {
                                this.waiting = false;
                                if (drained != null)
                                {
                                    taken = drained.Length;
                                    counted = true;
                                }
                                return drained;
                            }
                            this.waiting = true;
                            java.lang.Object.instancehelper_wait(this.syncRoot, remaining);
                            // Remaining is measured from waitStart, not from the last wakeup. With
                            // a timeout of 100 and a wakeup after 40 ms, it becomes 60. Wakeups
                            // that find the queue empty again simply loop.
                            remaining = timeout - (java.lang.System.currentTimeMillis() - waitStart);
                        }
                    }
                    catch (global::java.lang.InterruptedException)
                    {
                        // Clearing waiting and waking everyone lets other blocked consumers
                        // re-check and set waiting again before their next wait; otherwise
                        // enqueue, seeing waiting false, would not notify them.
                        this.waiting = false;
                        java.lang.Object.instancehelper_notifyAll(this.syncRoot);
                        throw;
                    }
                }
                finally
                {
                    // Counted is true only when at least one item is returned, so takeCount is
                    // positive before the division; timeouts and interrupts leave the statistics
                    // untouched.
                    if (this.collectStatistics && counted)
                    {
                        long now = java.lang.System.currentTimeMillis();
                        // With a 5 ms take followed by a 7 ms takeAll of 3 items and zero
                        // overhead, total becomes 12, takeCount becomes 4 and the average is 3,
                        // truncated by integer division.
                        this.totalTakeMillis += now - start - global::com.calranex.cti.util.BlockingQueue.timingOverhead;
                        this.takeCount += taken;
                        this.averageTakeMillis = this.totalTakeMillis / (long)this.takeCount;
                    }
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.lang.InterruptedException" })]
        public object take(long timeout)
        {
            if (global::java.lang.Thread.interrupted())
            {
                throw new global::java.lang.InterruptedException();
            }
            bool counted = false;
            long start = java.lang.System.currentTimeMillis();
            lock (this.syncRoot)
            {
                try
                {
                    // Same timed-wait scheme as takeAll(long), but it removes only the oldest
                    // item.
                    object item = this.dequeue();
                    if (item != null)
                    {
                        counted = true;
                        return item;
                    }
                    long remaining = timeout;
                    long waitStart = timeout > 0L ? java.lang.System.currentTimeMillis() : 0L;
                    this.waiting = true;
                    try
                    {
                        while (true)
                        {
                            item = this.dequeue();
                            if (item != null || remaining <= 0L)
                            {
                                this.waiting = false;
                                // A timeout returns null with counted false, so it adds nothing to
                                // the statistics.
                                counted = item != null;
                                return item;
                            }
                            this.waiting = true;
                            java.lang.Object.instancehelper_wait(this.syncRoot, remaining);
                            remaining = timeout - (java.lang.System.currentTimeMillis() - waitStart);
                        }
                    }
                    catch (global::java.lang.InterruptedException)
                    {
                        this.waiting = false;
                        java.lang.Object.instancehelper_notifyAll(this.syncRoot);
                        throw;
                    }
                }
                finally
                {
                    if (this.collectStatistics && counted)
                    {
                        long now = java.lang.System.currentTimeMillis();
                        this.totalTakeMillis += now - start - global::com.calranex.cti.util.BlockingQueue.timingOverhead;
                        this.takeCount++;
                        this.averageTakeMillis = this.totalTakeMillis / (long)this.takeCount;
                    }
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.lang.InterruptedException" })]
        public object[] takeAll()
        {
            if (global::java.lang.Thread.interrupted())
            {
                throw new global::java.lang.InterruptedException();
            }
            bool counted = false;
            int taken = 0;
            long start = java.lang.System.currentTimeMillis();
            lock (this.syncRoot)
            {
                try
                {
                    try
                    {
                        // No time limit here: only an arriving item or an interrupt ends the loop.
                        this.waiting = true;
                        while (true)
                        {
                            object[] drained = this.drainAll();
                            if (drained != null)
                            {
                                this.waiting = false;
                                taken = drained.Length;
                                counted = true;
                                return drained;
                            }
                            this.waiting = true;
                            java.lang.Object.instancehelper_wait(this.syncRoot);
                        }
                    }
                    catch (global::java.lang.InterruptedException)
                    {
                        // Trace may be null when another constructor was used, so it is checked
                        // before logging the interrupt.
                        if (this.trace != null && this.trace.isEnabled())
                        {
                            this.trace.println(new java.lang.StringBuffer().append("[").append((object)this).append("]BlockingQueue:takeAll() Threadname=").append(java.lang.Thread.currentThread().getName()).append("  Thread interrupted").toString());
                        }
                        this.waiting = false;
                        java.lang.Object.instancehelper_notifyAll(this.syncRoot);
                        throw;
                    }
                }
                finally
                {
                    if (this.collectStatistics && counted)
                    {
                        long now = java.lang.System.currentTimeMillis();
                        this.totalTakeMillis += now - start - global::com.calranex.cti.util.BlockingQueue.timingOverhead;
                        this.takeCount += taken;
                        this.averageTakeMillis = this.totalTakeMillis / (long)this.takeCount;
                    }
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "java.lang.InterruptedException" })]
        public object take()
        {
            if (global::java.lang.Thread.interrupted())
            {
                throw new global::java.lang.InterruptedException();
            }
            bool counted = false;
            long start = java.lang.System.currentTimeMillis();
            lock (this.syncRoot)
            {
                try
                {
                    try
                    {
                        // Untimed single-item counterpart of takeAll(): it waits with no limit
                        // until dequeue yields an item.
                        this.waiting = true;
                        while (true)
                        {
                            object item = this.dequeue();
                            if (item != null)
                            {
                                this.waiting = false;
                                counted = true;
                                return item;
                            }
                            this.waiting = true;
                            java.lang.Object.instancehelper_wait(this.syncRoot);
                        }
                    }
                    catch (global::java.lang.InterruptedException)
                    {
                        // Interrupt logging matches takeAll(), naming the interrupted thread
                        // before the flag is cleared and other waiters are woken.
                        if (this.trace != null && this.trace.isEnabled())
                        {
                            this.trace.println(new java.lang.StringBuffer().append("[").append((object)this).append("]BlockingQueue:take() Threadname=").append(java.lang.Thread.currentThread().getName()).append("  Thread interrupted").toString());
                        }
                        this.waiting = false;
                        java.lang.Object.instancehelper_notifyAll(this.syncRoot);
                        throw;
                    }
                }
                finally
                {
                    if (this.collectStatistics && counted)
                    {
                        long now = java.lang.System.currentTimeMillis();
                        this.totalTakeMillis += now - start - global::com.calranex.cti.util.BlockingQueue.timingOverhead;
                        this.takeCount++;
                        this.averageTakeMillis = this.totalTakeMillis / (long)this.takeCount;
                    }
                }
            }
        }

        public int getMaxLength()
        {
            return this.maxLength;
        }

        public void resetStatistics()
        {
            // Clearing under the lock keeps this from interleaving with the statistics updates in
            // the take methods, whose finally blocks run while the lock is held. Queued items and
            // the class-wide overhead are kept.
            lock (this.syncRoot)
            {
                this.maxLength = 0;
                this.takeCount = 0;
                this.averageTakeMillis = 0L;
                this.totalTakeMillis = 0L;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object[] peekAll()
        {
            // Returns null rather than an empty array when nothing is queued, the same convention
            // drainAll uses.
            lock (this.syncRoot)
            {
                if (this.isEmpty())
                {
                    return null;
                }
                object[] copy = new object[this.count];
                int index = this.head;
                // Copies the items oldest first by walking count slots from head and wrapping,
                // leaving them in the queue.
                for (int i = 0; i < this.count; i++)
                {
                    copy[i] = this.items[index];
                    index = this.next(index);
                }
                return copy;
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlockingQueue(int initialCapacity, int growBy)
        {
            this.trace = null;
            this.head = 0;
            this.tail = 0;
            this.syncRoot = new java.lang.Object();
            this.count = 0;
            this.maxLength = 0;
            this.takeCount = 0;
            this.averageTakeMillis = 0L;
            this.totalTakeMillis = 0L;
            this.waiting = false;
            this.collectStatistics = false;
            // The array gets one slot beyond the requested capacity, so an initial capacity of 10
            // gives 11 slots.
            this.items = new object[initialCapacity + 1];
            this.growBy = growBy;
        }

        bool isFull()
        {
            // True only when every slot, the extra one included, holds an item; by then tail has
            // wrapped around to equal head.
            return this.count == this.items.Length;
        }

        int next(int index)
        {
            // Wraps past the last slot, so with 11 slots next(10) is 0.
            return (index + 1) % this.items.Length;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void enqueue(object item)
        {
            lock (this.syncRoot)
            {
                if (this.isFull())
                {
                    // Capacity excludes the extra slot. With 11 slots and growBy 0, 10 becomes 20
                    // and the new array has 21 slots; with growBy 5 it becomes 15 and 16 slots.
                    int capacity = this.items.Length - 1;
                    int newCapacity = this.growBy <= 0 ? capacity * 2 : capacity + this.growBy;
                    object[] grown = new object[newCapacity + 1];
                    if (this.head < this.tail)
                    {
                        java.lang.System.arraycopy(this.items, this.head, grown, 0, this.count);
                    }
                    else
                    {
                        // Copies from head to the array end, then from slot 0 up to tail, keeping
                        // FIFO order. With 11 slots and head equal to tail at 4, firstPart is 7:
                        // items 4 to 10 land at 0 to 6, and items 0 to 3 land at 7 to 10.
                        int firstPart = this.items.Length - this.head;
                        java.lang.System.arraycopy(this.items, this.head, grown, 0, firstPart);
                        java.lang.System.arraycopy(this.items, 0, grown, firstPart, this.tail);
                    }
                    this.items = grown;
                    // After the copy the items sit contiguously from slot 0, so head resets to 0
                    // and tail to count.
                    this.head = 0;
                    this.tail = this.count;
                }
                this.items[this.tail] = item;
                this.tail = this.next(this.tail);
                this.count++;
                if (this.count > this.maxLength)
                {
                    this.maxLength = this.count;
                }
                // Consumers set waiting before each wait, so waking everyone here lets each
                // blocked take re-check the queue.
                if (this.waiting)
                {
                    java.lang.Object.instancehelper_notifyAll(this.syncRoot);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object dequeue()
        {
            object item = null;
            lock (this.syncRoot)
            {
                if (this.count != 0)
                {
                    item = this.items[this.head];
                    // Nulling the slot drops the array's reference to the removed item.
                    this.items[this.head] = null;
                    this.head = this.next(this.head);
                    this.count--;
                }
            }
            return item;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        object[] drainAll()
        {
            object[] drained = null;
            lock (this.syncRoot)
            {
                // An empty queue yields null, which the takeAll loops read as a reason to keep
                // waiting.
                if (this.count != 0)
                {
                    drained = new object[this.count];
                    int index = this.head;
                    for (int i = 0; i < this.count; i++)
                    {
                        drained[i] = this.items[index];
                        this.items[index] = null;
                        index = this.next(index);
                    }
                    // Once every slot is nulled, both indices restart at 0; the array keeps
                    // whatever size it has grown to.
                    this.head = 0;
                    this.tail = 0;
                    this.count = 0;
                }
            }
            return drained;
        }

        bool isEmpty()
        {
            return this.count == 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlockingQueue()
            : this(10, 0)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlockingQueue(int i)
            : this(i, 0)
        {
        }

        public long getAverageTakeMillis()
        {
            // Total take time divided by items taken, recomputed after each counted take; it stays
            // 0 until statistics are enabled and an item is taken.
            return this.averageTakeMillis;
        }

        public long getTotalTakeMillis()
        {
            return this.totalTakeMillis;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object peek()
        {
            // Returns the oldest item without removing it, or null when the queue is empty.
            return this.isEmpty() ? null : this.items[this.head];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setCollectStatistics(bool b)
        {
            // Only an actual change of the flag clears earlier statistics, maxLength included;
            // setting the same value again keeps them.
            if (this.collectStatistics != b)
            {
                this.resetStatistics();
                this.collectStatistics = b;
            }
        }

        public int size()
        {
            // Number of items currently queued, which takeAll would return together.
            return this.count;
        }
    }
}
