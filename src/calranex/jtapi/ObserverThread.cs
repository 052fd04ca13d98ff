/*
 * Delivers one ObserverProxy's event sets on its own message thread, so asynchronous observers are
 * called back off the thread that queued the events. createAndStart builds and starts the thread,
 * and the proxy keeps the result. queueEvents posts each set with sendMessage. The base
 * MessageThread passes received messages to messageReceived, which sends them back through
 * ObserverProxy.deliverEvents. Before each delivery it reapplies the observer manager's
 * callback-guard setting, so a change there takes effect from the next set.
 */
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using java.lang;
using java.util;
using javax.telephony;
using javax.telephony.callcenter;
using javax.telephony.callcontrol;
using javax.telephony.events;
using javax.telephony.media;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class ObserverThread : global::com.calranex.cti.util.MessageThread
	{
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cvs()
		{
		}

		/// <summary>
		/// Starting the thread inside the factory means no caller ever holds one that has not been
		/// started.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		internal static global::com.calranex.jtapi.ObserverThread createAndStart(global::com.calranex.jtapi.ObserverProxy a, global::com.calranex.jtapi.ProviderImpl b)
		{
			global::com.calranex.jtapi.ObserverThread observerThread = new global::com.calranex.jtapi.ObserverThread(a, b);
			observerThread.start();
			return observerThread;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void queueEvents(global::com.calranex.jtapi.JtapiEventSet a)
		{
			// The null check runs on the posting thread, before the set enters the message queue.
			global::com.calranex.jtapi.Assert.preCondition(this.proxy, a != null, "eventSet != null", this.provider);
			this.sendMessage(a);
		}

		/// <summary>
		/// The thread name includes the proxy's name, and the debug-trace settings come from the
		/// provider.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ObserverThread(global::com.calranex.jtapi.ObserverProxy a, global::com.calranex.jtapi.ProviderImpl b)
			: base("ObserverThread(" + a.toString() + ")", b.getJtapiImplDebugTrace(), b.getMiscDebugTrace())
		{
			global::com.calranex.jtapi.Assert.preCondition(a, a != null, "proxy != null", b);
			this.proxy = a;
			this.provider = b;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal sealed override void messageReceived(object obj)
		{
			// queueEvents posts only JtapiEventSet objects, and this cast relies on that.
			global::com.calranex.jtapi.JtapiEventSet jtapiEventSet = (global::com.calranex.jtapi.JtapiEventSet)obj;
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("ObserverThread(").append(this.proxy).append("): delivering ").append(jtapiEventSet).toString());
			}
			base.setCatchExceptions(this.proxy.getObserverManager().getCallbackGuardEnabled());
			// deliverEvents may end by calling the proxy's shutdown from this same thread, once an
			// observation-ended event leaves nothing observed.
			this.proxy.deliverEvents(jtapiEventSet);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.calranex.jtapi.ObserverProxy proxy;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::com.calranex.jtapi.ProviderImpl provider;
	}
}
