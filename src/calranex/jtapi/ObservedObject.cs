/*
 * Pairs an object that an ObserverProxy's observer watches with a flag saying whether it was
 * registered as a call. The proxy keeps these pairs in a list and finds or removes them by value.
 * Equality needs both the same observed object and the same flag, so one object can be listed
 * twice, once with each flag.
 */
using System;
using com.calranex.cti.util;
using java.lang;
using java.util;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	internal sealed class ObservedObject : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ObservedObject(global::com.calranex.jtapi.ObserverProxy a, object b, bool c)
		{
			int num = c ? 1 : 0;
			this.proxy = a;
			this.observed = b;
			this.isCall = (num != 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override bool equals(object a)
		{
			if (a == null || !(a is global::com.calranex.jtapi.ObservedObject))
			{
				return false;
			}
			global::com.calranex.jtapi.ObservedObject other = (global::com.calranex.jtapi.ObservedObject)a;
			return ((java.lang.Object.instancehelper_equals(other.observed, this.observed) && other.isCall == this.isCall) ? 1 : 0) != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override int hashCode()
		{
			// The hash leaves out isCall, which still agrees with equals: equal entries have equal
			// observed objects and so equal hashes.
			return java.lang.Object.instancehelper_hashCode(this.observed);
		}

		internal object observed;

		internal bool isCall;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.calranex.jtapi.ObserverProxy proxy;
	}
}
