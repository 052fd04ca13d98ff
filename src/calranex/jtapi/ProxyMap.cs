using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// A call's observer proxies, each with the objects (the call itself, addresses, terminals)
	/// through which it observes the call. A proxy stays while it observes the call through at least
	/// one of them.
	/// </summary>
	[SourceFile("CTQF")]
	public sealed class ProxyMap : java.lang.Object
	{
		/// <summary>
		/// ObserverProxy to a com.calranex.cti.util.ArrayList of the observed objects.
		/// </summary>
		private java.util.Hashtable map;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProxyMap()
		{
			this.map = new java.util.Hashtable();
		}

		/// <summary>
		/// Records that proxy observes the call through observed. Returns proxy when it was not in
		/// the map before (it is new to the call), null when it already was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public ObserverProxy mapProxyToObserved(ObserverProxy proxy, object observed)
		{
			com.calranex.cti.util.ArrayList observedList = (com.calranex.cti.util.ArrayList)this.map.get(proxy);
			if (observedList == null)
			{
				observedList = new com.calranex.cti.util.ArrayList();
				observedList.addElement(observed);
				this.map.put(proxy, observedList);
				return proxy;
			}
			if (!observedList.contains(observed))
			{
				observedList.addElement(observed);
			}
			return null;
		}

		/// <summary>
		/// Whether one of the proxies wraps observer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public bool containsObserver(javax.telephony.CallObserver observer)
		{
			java.util.Enumeration proxies = this.map.keys();
			while (proxies.hasMoreElements())
			{
				if (java.lang.Object.instancehelper_equals(((ObserverProxy)proxies.nextElement()).getObserver(), observer))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public bool containsProxy(ObserverProxy proxy)
		{
			return this.map.containsKey(proxy);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public bool isEmpty()
		{
			return this.map.isEmpty();
		}

		/// <summary>
		/// The proxies, as a snapshot taken now.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public java.util.Enumeration keys()
		{
			return this.map.keys();
		}

		/// <summary>
		/// Takes observed off every proxy's list. The proxies left observing nothing leave the map
		/// and are returned (an empty list when there are none).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public com.calranex.cti.util.ArrayList removeObserved(object observed)
		{
			com.calranex.cti.util.ArrayList removed = new com.calranex.cti.util.ArrayList();
			java.util.Enumeration proxies = this.map.keys();
			while (proxies.hasMoreElements())
			{
				ObserverProxy proxy = (ObserverProxy)proxies.nextElement();
				com.calranex.cti.util.ArrayList observedList = (com.calranex.cti.util.ArrayList)this.map.get(proxy);
				if (observedList.removeElement(observed) && observedList.isEmpty())
				{
					this.map.remove(proxy);
					removed.addElement(proxy);
				}
			}
			return removed;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void removeProxy(ObserverProxy proxy)
		{
			this.map.remove(proxy);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public int size()
		{
			return this.map.size();
		}
	}
}
