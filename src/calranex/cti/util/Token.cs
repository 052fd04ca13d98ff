/*
 * One-shot permit: take succeeds for a single caller until reset makes the token available again.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.cti.util
{
	[SourceFile("CTQF")]
	public sealed class Token : Object
	{
		internal bool available;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Token()
		{
			reset();
		}

		public bool take()
		{
			// The unlocked check skips the lock when the token is already taken. The check inside
			// the lock lets only one of several racing callers get true.
			if (available)
			{
				lock (this)
				{
					if (available)
					{
						available = false;
						return true;
					}
				}
			}
			return false;
		}

		public void reset()
		{
			lock (this)
			{
				available = true;
			}
		}
	}
}
