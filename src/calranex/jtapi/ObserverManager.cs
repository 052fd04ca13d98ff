using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// The provider's table of observer proxies: one ObserverProxy per application observer, made
	/// when the observer first watches an object and dropped once it watches nothing. It also holds
	/// the callback guard flag, which tells the observer threads whether to catch what an
	/// observer's callback throws.
	/// </summary>
	[SourceFile("CTQF")]
	public sealed class ObserverManager : java.lang.Object
	{
		/// <summary>
		/// Observer to its ObserverProxy.
		/// </summary>
		private java.util.Hashtable proxies;

		private ProviderImpl provider;

		private bool callbackGuardEnabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ObserverManager(ProviderImpl provider)
		{
			this.proxies = new java.util.Hashtable();
			this.provider = provider;
			this.callbackGuardEnabled = false;
		}

		/// <summary>
		/// Returns the observer's proxy, after recording that it now also watches observed (as a
		/// call observer when isCallObserver is set). The first call for an observer makes the
		/// proxy, which starts its delivery thread unless the observer is synchronous.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal ObserverProxy getObserverProxy(object observer, object observed, bool isCallObserver)
		{
			ObserverProxy proxy = (ObserverProxy)this.proxies.get(observer);
			if (proxy == null)
			{
				// The constructor records observed itself.
				proxy = new ObserverProxy(this, observer, observed, isCallObserver, this.provider);
				this.proxies.put(observer, proxy);
			}
			else
			{
				proxy.addObserved(observed, isCallObserver);
			}
			return proxy;
		}

		/// <summary>
		/// The observer's proxy, or null when the observer watches nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal ObserverProxy getExistingObserverProxy(object observer)
		{
			return (ObserverProxy)this.proxies.get(observer);
		}

		/// <summary>
		/// Records that observer no longer watches observed; the proxy sends the observation ended
		/// event. A proxy left watching nothing leaves the table (its thread stops once that event
		/// is delivered). An observer without a proxy is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		internal void removeObserverProxy(object observer, object observed, bool isCallObserver)
		{
			ObserverProxy proxy = (ObserverProxy)this.proxies.get(observer);
			if (proxy != null && proxy.removeObserved(observed, isCallObserver))
			{
				this.proxies.remove(observer);
			}
		}

		/// <summary>
		/// Empties the table, then ends every proxy's observations, each with its observation
		/// ended event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void removeAll()
		{
			java.util.Enumeration all;
			lock (this)
			{
				all = this.proxies.elements();
				this.proxies.clear();
			}
			while (all.hasMoreElements())
			{
				((ObserverProxy)all.nextElement()).removeAllObserved();
			}
		}

		internal void setCallbackGuardEnabled(bool enabled)
		{
			this.callbackGuardEnabled = enabled;
		}

		internal bool getCallbackGuardEnabled()
		{
			return this.callbackGuardEnabled;
		}

		/// <summary>
		/// Whether the observer threads catch the exceptions of observer callbacks: the callback
		/// guard flag.
		/// </summary>
		internal bool Z()
		{
			return this.callbackGuardEnabled;
		}
	}
}
