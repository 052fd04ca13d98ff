using System.Runtime.CompilerServices;

namespace com.calranex.cti.util
{
	/// <summary>
	/// Screens what a catch-all block caught: a java.lang.Error (out of memory, a class that
	/// failed to load) is traced and thrown on, since nothing can carry on after it; any other
	/// throwable is left to the caller.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class ThrowableHandler : java.lang.Object
	{
		private ThrowableHandler()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void check(string str, System.Exception t, global::com.calranex.services.tracing.Trace trace)
		{
			if (t is java.lang.Error)
			{
				if (trace != null)
				{
					trace.println(new java.lang.StringBuffer().append(str).append(": fatal ").append((object)t).toString());
				}
				throw t;
			}
		}
	}
}
