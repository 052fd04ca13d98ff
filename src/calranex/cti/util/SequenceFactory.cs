/*
 * Hands out consecutive int sequence numbers to concurrent callers, counting up from 0 or from a
 * given start.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.cti.util
{
	[SourceFile("CTQF")]
	public sealed class SequenceFactory : Object
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private object sequenceLock;

		private int nextNumber;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SequenceFactory()
		{
			sequenceLock = new Object();
			nextNumber = 0;
			nextNumber = 0;
		}

		public int getSequenceNumber()
		{
			int result;
			// The read and the increment happen under one lock, so no two callers get the same
			// number. A start of 5 yields 5, 6, 7.
			lock (sequenceLock)
			{
				result = nextNumber;
				nextNumber = result + 1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SequenceFactory(int i)
		{
			sequenceLock = new Object();
			nextNumber = 0;
			// A negative starting value falls back to 0.
			if (i < 0)
			{
				nextNumber = 0;
				return;
			}
			nextNumber = i;
		}
	}
}
