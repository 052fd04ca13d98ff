/*
 * Fixed-size ring buffer shared between producer and consumer threads, where a put into a full
 * queue overwrites the oldest entry instead of blocking. Every change runs under lockObject. The
 * take methods wait on that same monitor, and enqueue wakes them with notifyAll only while the
 * waiting flag is set. Single items come out oldest first through poll, while the takeAll variants
 * empty the whole buffer at once through drainAll.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.cti.util
{
	[SourceFile("CTQF")]
	public sealed class NonResizingBlockingQueue : Object
	{
		/// <summary>
		/// Slot array of length capacity. Slots outside the live range are set to null so that
		/// removed objects are not kept alive.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private object[] items;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private int capacity;

		/// <summary>
		/// Index of the oldest queued item.
		/// </summary>
		private int head;

		/// <summary>
		/// Index of the newest queued item. While count is 0 or 1, head and tail point at the same
		/// slot.
		/// </summary>
		private int tail;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private object lockObject;

		private int count;

		/// <summary>
		/// Set while a thread waits in a take method. enqueue calls notifyAll only when this is
		/// true.
		/// </summary>
		private bool waiting;

		/// <summary>
		/// Advances a ring index by one and wraps past the last slot, so with 3 slots index 2
		/// becomes 0.
		/// </summary>
		private int next(int a)
		{
			int num = a + 1;
			int num2 = items.Length;
			int result = 0;
			if (num2 != -1)
			{
				result = num % num2;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void enqueue(object a)
		{
			lock (lockObject)
			{
				// When the buffer is full, count stays at capacity and head moves past the oldest
				// item, which the write below overwrites. With capacity 3 holding a, b, c in slots
				// 0 to 2, putting d moves head to 1 and tail to 0 and stores d in slot 0, leaving
				// b, c, d.
				if (count < capacity)
				{
					count++;
				}
				else
				{
					head = next(head);
				}
				// The first item goes into the slot tail already marks, because head and tail
				// coincide when the buffer is empty.
				if (count > 1)
				{
					tail = next(tail);
				}
				items[tail] = a;
				if (waiting)
				{
					Object.instancehelper_notifyAll(lockObject);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private object poll()
		{
			// A null result means the queue was empty.
			object result = null;
			lock (lockObject)
			{
				if (count != 0)
				{
					result = items[head];
					items[head] = null;
					// Leaving head on the slot just emptied keeps it equal to tail, so the next
					// enqueue writes there.
					if (count > 1)
					{
						head = next(head);
					}
					count--;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private object[] drainAll()
		{
			object[] result = null;
			lock (lockObject)
			{
				if (count != 0)
				{
					// Copies items oldest first by following head around the ring and nulls each
					// slot, then resets the indices. Returns null rather than an empty array when
					// nothing is queued.
					result = new object[count];
					int num = head;
					for (int i = 0; i < count; i++)
					{
						result[i] = items[num];
						items[num] = null;
						num = next(num);
					}
					head = 0;
					tail = 0;
					count = 0;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NonResizingBlockingQueue(int i)
		{
			head = 0;
			tail = 0;
			lockObject = new Object();
			count = 0;
			waiting = false;
			capacity = i;
			items = new object[capacity];
		}

		public bool isEmpty()
		{
			return count == 0;
		}

		public bool isFull()
		{
			return count == capacity;
		}

		public int size()
		{
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.InterruptedException"
		})]
		public void put(object obj)
		{
			// poll uses null to mean empty, so a null item could not be told apart from an empty
			// queue.
			if (obj == null)
			{
				throw new IllegalArgumentException();
			}
			enqueue(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.InterruptedException"
		})]
		public object take()
		{
			// Thread.interrupted also clears the interrupt flag.
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			lock (lockObject)
			{
				try
				{
					waiting = true;
					object obj;
					// poll re-enters the monitor already held here. waiting is set again on each
					// pass because another waiter that leaves may have cleared the shared flag.
					while ((obj = poll()) == null)
					{
						waiting = true;
						Object.instancehelper_wait(lockObject);
					}
					waiting = false;
					return obj;
				}
				catch (InterruptedException)
				{
					// Clearing the shared flag could leave other waiters without a notify, so they
					// are woken to check again and set the flag once more.
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.InterruptedException"
		})]
		public object take(long l)
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			lock (lockObject)
			{
				object obj;
				// Returns at once if an item is queued, before any timing starts.
				if ((obj = poll()) != null)
				{
					return obj;
				}
				try
				{
					long num = l;
					// The remaining wait is recomputed from the start time after each wakeup, so
					// early wakeups do not stretch the total. For l = 500, waking after 200 ms
					// leaves 300. If l is zero or negative the loop never waits and null is
					// returned.
					long num2 = (l > 0L) ? java.lang.System.currentTimeMillis() : 0L;
					waiting = true;
					while ((obj = poll()) == null && num > 0L)
					{
						Object.instancehelper_wait(lockObject, num);
						num = l - (java.lang.System.currentTimeMillis() - num2);
					}
					waiting = false;
					return obj;
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.InterruptedException"
		})]
		public object[] takeAll()
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			lock (lockObject)
			{
				try
				{
					waiting = true;
					object[] array;
					// Uses the same wait pattern as take(), but each wakeup removes every queued
					// item together.
					while ((array = drainAll()) == null)
					{
						waiting = true;
						Object.instancehelper_wait(lockObject);
					}
					waiting = false;
					return array;
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.InterruptedException"
		})]
		public object[] takeAll(long l)
		{
			if (Thread.interrupted())
			{
				throw new InterruptedException();
			}
			lock (lockObject)
			{
				object[] array;
				// Uses the same timed pattern as take(long) and returns null on timeout.
				if ((array = drainAll()) != null)
				{
					return array;
				}
				try
				{
					long num = l;
					long num2 = (l > 0L) ? java.lang.System.currentTimeMillis() : 0L;
					waiting = true;
					while ((array = drainAll()) == null && num > 0L)
					{
						Object.instancehelper_wait(lockObject, num);
						num = l - (java.lang.System.currentTimeMillis() - num2);
					}
					waiting = false;
					return array;
				}
				catch (InterruptedException)
				{
					waiting = false;
					Object.instancehelper_notifyAll(lockObject);
					throw;
				}
			}
		}
	}
}
