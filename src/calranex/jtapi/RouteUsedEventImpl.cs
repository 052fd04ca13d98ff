/*
 * Event that reports which route a route session used. The constructor takes the session, route
 * name and selected index, and reads the call and its provider from the session once. The getters
 * work from those stored fields: they resolve the route address through the call's manager, hand
 * calling terminal and address to the call, and decide the domain by matching the route name
 * against the provider's addresses.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRouteUsedEvent" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class RouteUsedEventImpl : global::com.calranex.jtapi.RouteSessionEventImpl, global::com.calranex.jtapi.extensions.CalranexRouteUsedEvent, global::javax.telephony.callcenter.events.RouteUsedEvent, global::javax.telephony.callcenter.events.RouteSessionEvent
	{
		internal global::com.calranex.jtapi.CallImpl call;

		internal string routeName;

		internal global::com.calranex.jtapi.ProviderImpl provider;

		internal global::com.calranex.jtapi.RouteSessionImpl routeSession;

		internal int selectedIndex;

		// getCall() must return a CallImpl here, because the cast and the m_provider read happen
		// at once, so a null call or another call type fails construction.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal RouteUsedEventImpl(global::com.calranex.jtapi.RouteSessionImpl session, string name, int index) : base(session)
		{
			routeSession = session;
			call = (global::com.calranex.jtapi.CallImpl)routeSession.getCall();
			provider = call.m_provider;
			routeName = name;
			selectedIndex = index;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::javax.telephony.Address getRouteUsed()
		{
			// The address isn't stored; each call asks the call manager again, passing the stored
			// route name, null and -1.
			return call.m_callManager.I(routeName, (string)null, -1);
		}

		public int getRouteSelectedIndex()
		{
			return selectedIndex;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::javax.telephony.Terminal getCallingTerminal()
		{
			return call.getCallingTerminal();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public global::javax.telephony.Address getCallingAddress()
		{
			return call.getCallingAddress();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool getDomain()
		{
			// The provider must be in state 16, reported as "Provider In Service", before anything
			// else runs; the check goes through Assert.preCondition with the session and the
			// provider.
			global::com.calranex.jtapi.Assert.preCondition(routeSession, call.getProvider().getState() == 16, "Provider In Service", provider);
			// Only a session in state 2 can yield true; in any other state the method returns
			// false without scanning addresses.
			if (routeSession.getState() == 2)
			{
				try
				{
					global::javax.telephony.Address[] addresses = call.getProvider().getAddresses();
					for (int index = 0; index < addresses.Length; index++)
					{
						// Exact, case-sensitive match on the name, and the first hit returns true;
						// for example, routeName "5000" matches an address named "5000" but not "
						// 5000".
						if (java.lang.String.instancehelper_equals(addresses[index].getName(), (object)routeName))
						{
							return true;
						}
					}
				}
				catch (global::javax.telephony.ResourceUnavailableException e)
				{
					// A failed address lookup is traced rather than rethrown, so the method falls
					// through to false.
					provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("RouteUsedEventImpl.getDomain: caught Exception in provider.getAddresses(): ").append(java.lang.Throwable.instancehelper_toString((global::System.Exception)e)).toString());
				}
			}
			return false;
		}

		public override string toString()
		{
			return "RouteUsedEvent";
		}

	}
}
