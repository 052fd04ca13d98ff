/*
 * A growable circular-buffer queue in which producers call put and consumers block in take or
 * takeAll until items arrive or an optional timeout runs out. All state is guarded by the single
 * lockObject monitor, and Monitor is re-entrant, so the public methods can call dequeue,
 * dequeueAll and enqueue, which take the same lock again. Consumers set the shared waiting flag
 * before each wait, and enqueue calls notifyAll only while that flag is set. When statistics are
 * on, each successful take adds its elapsed time, minus clockOverhead, to a running total and
 * recomputes the average per item taken.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;


namespace com.calranex.services.tracing
{
	public sealed class TraceBlockingQueue : Object
	{
		/// <summary>
		/// Holds capacity + 1 slots. Occupancy is tracked by count rather than by comparing head
		/// and tail.
		/// </summary>
		private object[] buffer;

		/// <summary>
		/// A value of zero or less makes enqueue double the capacity when it grows the buffer; a
		/// positive value adds that many slots instead.
		/// </summary>
		private readonly int growBy;

		private int head;

		private int tail;

		private readonly object lockObject;

		private int count;

		/// <summary>
		/// The highest count seen since the last resetStatistics.
		/// </summary>
		private int maxLength;

		private int takeCount;

		private long averageTakeMillis;

		private long totalTakeMillis;

		/// <summary>
		/// Set by a consumer before each wait and cleared when it leaves the wait loop.
		/// </summary>
		private bool waiting;

		/// <summary>
		/// The difference between two back-to-back clock readings, doubled and floored at zero; for
		/// example, readings of 1000 and 1001 give 2.
		/// </summary>
		private static readonly long clockOverhead;

		private bool collectStatistics;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceBlockingQueue()
			: this(10, 0)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException" })]
		public void put(object item)
		{
			// Null is rejected because dequeue and the take methods use null to mean that nothing
			// was available.
			if (item == null)
				throw new IllegalArgumentException();
			enqueue(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException" })]
		public object[] takeAll(long timeout)
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			// taken and takenCount tell the finally block whether, and by how much, to update the
			// statistics.
			bool taken = false;
			int takenCount = 0;
			long start = java.lang.System.currentTimeMillis();
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				object[] items = dequeueAll();
				if (items != null)
				{
					takenCount = items.Length;
					taken = true;
					return items;
				}
				// If timeout is zero or negative, the loop below tries once more and then returns
				// null without waiting.
				long remaining = timeout;
				long waitStart = timeout > 0L ? java.lang.System.currentTimeMillis() : 0L;
				waiting = true;
				try
				{
					while (true)
					{
						items = dequeueAll();
						if (items != null || remaining <= 0L)
						{
							waiting = false;
							if (items != null)
							{
								takenCount = items.Length;
								taken = true;
							}
							return items;
						}
						waiting = true;
						Object.instancehelper_wait(lockObject, remaining);
						// Remaining time is measured from waitStart, so a wakeup with nothing to
						// take waits only for what is left. For example, with a timeout of 500 and
						// a wakeup after 200 ms, the next wait is 300.
						remaining = timeout - (java.lang.System.currentTimeMillis() - waitStart);
					}
				}
				catch (InterruptedException)
				{
					// Clearing the shared flag could keep producers from notifying other waiting
					// consumers. notifyAll wakes them so that each sets the flag again before it
					// goes back to waiting.
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
			finally
			{
				if (collectStatistics && taken)
				{
					long now = java.lang.System.currentTimeMillis();
					totalTakeMillis += now - start - clockOverhead;
					// The count grows by the number of items taken, so the average is time per
					// item. For example, 3 items taken in 30 ms give an average of 10.
					takeCount += takenCount;
					averageTakeMillis = totalTakeMillis / takeCount;
				}
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException" })]
		public object take(long timeout)
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			bool taken = false;
			long start = java.lang.System.currentTimeMillis();
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				object item = dequeue();
				if (item != null)
				{
					taken = true;
					return item;
				}
				long remaining = timeout;
				long waitStart = timeout > 0L ? java.lang.System.currentTimeMillis() : 0L;
				waiting = true;
				try
				{
					while (true)
					{
						item = dequeue();
						if (item != null || remaining <= 0L)
						{
							waiting = false;
							// A timeout that runs out with nothing queued returns null and leaves
							// the statistics unchanged.
							taken = item != null;
							return item;
						}
						waiting = true;
						Object.instancehelper_wait(lockObject, remaining);
						remaining = timeout - (java.lang.System.currentTimeMillis() - waitStart);
					}
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
			finally
			{
				if (collectStatistics && taken)
				{
					long now = java.lang.System.currentTimeMillis();
					totalTakeMillis += now - start - clockOverhead;
					takeCount++;
					averageTakeMillis = totalTakeMillis / takeCount;
				}
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException" })]
		public object[] takeAll()
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			bool taken = false;
			int takenCount = 0;
			long start = java.lang.System.currentTimeMillis();
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Unlike the timed variant, this loop does not try to dequeue before setting the
				// flag, and it waits with no time limit.
				waiting = true;
				try
				{
					while (true)
					{
						object[] items = dequeueAll();
						if (items != null)
						{
							waiting = false;
							takenCount = items.Length;
							taken = true;
							return items;
						}
						waiting = true;
						Object.instancehelper_wait(lockObject);
					}
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
			finally
			{
				if (collectStatistics && taken)
				{
					long now = java.lang.System.currentTimeMillis();
					totalTakeMillis += now - start - clockOverhead;
					takeCount += takenCount;
					averageTakeMillis = totalTakeMillis / takeCount;
				}
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.InterruptedException" })]
		public object take()
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			bool taken = false;
			long start = java.lang.System.currentTimeMillis();
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				waiting = true;
				try
				{
					while (true)
					{
						object item = dequeue();
						if (item != null)
						{
							waiting = false;
							taken = true;
							return item;
						}
						waiting = true;
						Object.instancehelper_wait(lockObject);
					}
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
			finally
			{
				if (collectStatistics && taken)
				{
					long now = java.lang.System.currentTimeMillis();
					totalTakeMillis += now - start - clockOverhead;
					takeCount++;
					averageTakeMillis = totalTakeMillis / takeCount;
				}
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		public int getMaxLength()
		{
			return maxLength;
		}

		/// <summary>
		/// Clears the counters but not collectStatistics.
		/// </summary>
		public void resetStatistics()
		{
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				maxLength = 0;
				takeCount = 0;
				averageTakeMillis = 0L;
				totalTakeMillis = 0L;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] peekAll()
		{
			// A copy of the queued items in order from head, so the caller never sees empty slots.
			System.Threading.Monitor.Enter(lockObject);
			try
			{
				// Returns null, not an empty array, when nothing is queued.
				if (isEmpty())
				{
					return null;
				}
				object[] copy = new object[count];
				int index = head;
				for (int i = 0; i < count; i++)
				{
					copy[i] = buffer[index];
					index = nextIndex(index);
				}
				return copy;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceBlockingQueue(int capacity, int increment)
		{
			head = 0;
			tail = 0;
			lockObject = new Object();
			count = 0;
			maxLength = 0;
			takeCount = 0;
			averageTakeMillis = 0L;
			totalTakeMillis = 0L;
			waiting = false;
			collectStatistics = false;
			// The default constructor passes 10 and 0, which gives 11 slots and growth by
			// doubling.
			buffer = new object[capacity + 1];
			growBy = increment;
		}

		private bool isFull()
		{
			// Growth happens only after every slot, including the extra one, is in use.
			return count == buffer.Length;
		}

		private int nextIndex(int index)
		{
			return (index + 1) % buffer.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void enqueue(object item)
		{
			object obj;
			System.Threading.Monitor.Enter(obj = lockObject);
			try
			{
				if (isFull())
				{
					// For example, 11 slots give a capacity of 10. With growBy 0 the new capacity
					// is 20, an array of 21 slots; with growBy 5 it is 15, an array of 16 slots.
					int capacity = buffer.Length - 1;
					int num = (growBy <= 0) ? (capacity * 2) : (capacity + growBy);
					object[] array = new object[num + 1];
					if (head < tail)
					{
						ByteCodeHelperCopy(buffer, head, array, 0, count);
					}
					else
					{
						// When the buffer is full, tail has wrapped round to head. The items are
						// copied as the run from head to the end, then the run from 0 to tail, so
						// they stay in order starting at index 0.
						int num2 = buffer.Length - head;
						ByteCodeHelperCopy(buffer, head, array, 0, num2);
						int num3 = tail;
						ByteCodeHelperCopy(buffer, 0, array, num2, num3);
					}
					buffer = array;
					head = 0;
					// After the copy, the items fill indexes 0 to count - 1, so the next free slot
					// is count.
					tail = count;
				}
				buffer[tail] = item;
				tail = nextIndex(tail);
				count++;
				if (count > maxLength)
				{
					maxLength = count;
				}
				// Producers notify only when a consumer has flagged that it is waiting; each
				// consumer sets the flag again before every wait.
				if (waiting)
				{
					Object.instancehelper_notifyAll(lockObject);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}

		private static void ByteCodeHelperCopy(object[] source, int sourceIndex, object[] destination, int destinationIndex, int length)
		{
			java.lang.System.arraycopy(source, sourceIndex, destination, destinationIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private object dequeue()
		{
			object result = null;
			object obj;
			System.Threading.Monitor.Enter(obj = lockObject);
			try
			{
				if (count != 0)
				{
					result = buffer[head];
					// Clearing the slot drops the queue's reference to the removed item.
					buffer[head] = null;
					head = nextIndex(head);
					count--;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private object[] dequeueAll()
		{
			object[] result = null;
			object obj;
			System.Threading.Monitor.Enter(obj = lockObject);
			try
			{
				if (count != 0)
				{
					result = new object[count];
					int i = head;
					for (int j = 0; j < count; j++)
					{
						result[j] = buffer[i];
						buffer[i] = null;
						i = nextIndex(i);
					}
					// The buffer is now all null, so both indexes can restart at 0.
					head = 0;
					tail = 0;
					count = 0;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}

		private bool isEmpty()
		{
			return count == 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceBlockingQueue(int capacity)
			: this(capacity, 0)
		{
		}

		public long getAverageTakeMillis()
		{
			return averageTakeMillis;
		}

		public long getTotalTakeMillis()
		{
			return totalTakeMillis;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object peek()
		{
			// Returns the oldest item without removing it, or null when the queue is empty.
			return isEmpty() ? null : buffer[head];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setCollectStatistics(bool collect)
		{
			// Statistics are reset only when the setting actually changes, so enabling them again
			// while they are already on keeps the collected values.
			if (collectStatistics != collect)
			{
				resetStatistics();
				collectStatistics = collect;
			}
		}

		public int size()
		{
			return count;
		}

		static TraceBlockingQueue()
		{
			// The two readings are taken back to back, with nothing between them.
			long num = java.lang.System.currentTimeMillis();
			long num2 = java.lang.System.currentTimeMillis();
			long num3 = (num2 - num) * 2L;
			clockOverhead = ((num3 >= 0L) ? num3 : 0L);
		}
	}
}
