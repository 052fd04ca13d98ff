namespace com.calranex.jtapi
{
	using MethodNotSupportedException = javax.telephony.MethodNotSupportedException;
	using RouteCallback = javax.telephony.callcenter.RouteCallback;
	using ICCNCall = com.calranex.cti.client.ICCNCall;
	using ICCNCallInfo = com.calranex.cti.client.ICCNCallInfo;
	using CCNGlobalCallID = com.calranex.cti.client.CCNGlobalCallID;

	/// <summary>
	/// Implements a call observer to handle route callbacks.<p>
	/// 
	/// The RouteAddressCallObserver object tracks all calls to the route point. The
	/// object is also a call observer, which is notified through
	/// callStateChanged() method whenever there is a new call to the route point.<p>
	/// 
	/// When a RouteSessionImpl is created, it is run in its own thread to request
	/// a route decision from the application.
	/// </summary>
	public sealed class RouteAddressCallObserver : AddressCallObserver
	{
	    /// <summary>
	    /// Maps a ConnectionIDImpl to the RouteSessionImpl running for that call.
	    /// </summary>
	    internal java.util.Hashtable ht;

	    public void callCleared(ConnectionIDImpl cidi, int idx)
	    {
		if (cidi != null)
		{
		    // An unknown connection has no session, and the clear is ignored.
		    RouteSessionImpl rs = (RouteSessionImpl)ht.get(cidi);
		    if (rs != null)
		    {
		        rs.callCleared(idx);
		    }
		}
		return;
	    }

	    // add the request to the list of route sessions. This is done in the middle of a
	    // observer call-back. Therefore, the application callback is made in a
	    // separate thread. This is optimization for serving multiple clients.
	    public void addRouteSession(CallImpl ci1, ConnectionImpl ci2, ICCNCall iccnCall)
	    {
		RouteCallback[] routecb = null;
		try
		{
		    // With no route callback (null or MethodNotSupportedException) no session is created,
		    // so the call is not offered for routing.
		    routecb = RouteAddress.getRouteCallback();
		}
		catch (MethodNotSupportedException mnse)
		{
		    if (provider.miscDebugTraceEnabled())
		    {
			provider.miscDebugTrace(this + ": exception to getRouteCallback " + mnse);
		    }
		}
		if (routecb != null)
		{
		    // This checks the same ConnectionIDImpl key that sessions are stored under.
		    ConnectionIDImpl cidi = new ConnectionIDImpl(iccnCall.getCallID(), ci2);
		    if (!ht.containsKey(cidi))
		    {
			RouteSessionImpl mm = new RouteSessionImpl(ci1, RouteAddress, ci2);
			if (mm != null)
			{
			    ht.put(cidi, mm);
			    // The session runs in its own thread so the observer callback returns without
			    // waiting for the application's routing decision.
			    new java.lang.Thread(mm, mm.getName()).start();
			}
		    }
		}
		else if (provider.miscDebugTraceEnabled())
		{
		    provider.miscDebugTrace(this + ": no callback registered for Routing");
		}
		return;
	    }


	    private RouteAddressImpl RouteAddress
	    {
		get
		{
		    return (RouteAddressImpl)address;
		}
	    }


	    // remove the call-back session object from the list
	    public void removeRouteSession(RouteSessionImpl rsi)
	    {
		ht.remove(rsi.getCurrentConnection().getConnectionID());
		return;
	    }

	    internal RouteAddressCallObserver(RouteAddressImpl cg) : base(cg)
	    {
		ht = new java.util.Hashtable();
	    }

	    // call status monitoring for all route callbacks: a route session is added
	    // when the call becomes active and is cleared when the call ends.
	    //
	    public sealed override void callStateChanged(ICCNCall iccnCall, ICCNCallInfo iccnci, int currstate, int cause, string cad, int magic)
	    {
		CCNGlobalCallID gcid = iccnCall.getGlobalCallID();
		// A call with no CallImpl has its alias dropped through removeAlias and is not reported to the
		// CallManager.
		CallImpl callImpl = callFactory.findCall(gcid);
		if (callImpl == null)
		{
		    callFactory.removeAlias(gcid);
		    return;
		}
		
		CallManager jtapiCallManager = getCallManager(iccnCall);    
		// The CallManager must update its state first, because the session creation below reads
		// its current call and connection.
		jtapiCallManager.I(
				iccnCall,
				currstate, cause,
			    (AddressImpl)address, cad,
				new JTAPICallInfo(iccnci, provider),
				magic);
		// State 2 starts a route session, and state 1 clears it with the call info's reason.
		if (currstate == 2)
		{
		    CallImpl newcallimpl = jtapiCallManager.getCall();
		    addRouteSession(newcallimpl, 
			jtapiCallManager.getInternalConnection((AddressImpl)address), 
			iccnCall);
		}
		else if (currstate == 1)
		{
		    ConnectionIDImpl cidi2 = new ConnectionIDImpl(iccnCall.getCallID(),jtapiCallManager.getInternalConnection((AddressImpl)address));   
		    callCleared(cidi2, iccnci.getReason());
		}
	    }

	    public sealed override void callClosed(ICCNCall iccnCall, int cause)
	    {
		CallManager jtapiCallManager = getCallManager(iccnCall);
		// Without a CallManager there is no internal connection to build the session key, so the
		// session is not cleared.
		if (jtapiCallManager == null)
		{
		    provider.jtapiImplDebugTrace("RouteAddressCallObserver.callClosed(): CallManager not found");
		    return;
		}
		jtapiCallManager.I(iccnCall, (AddressImpl)address, cause);	
		ConnectionIDImpl cidi = new ConnectionIDImpl(iccnCall.getCallID(),jtapiCallManager.getInternalConnection((AddressImpl)address));   
		callCleared(cidi, cause);
	    }
	    
	    // return the list of sessions passed to the route server
	    public javax.telephony.callcenter.RouteSession[] getRouteSessions()
	    {
		int size = ht.size();
			
		// With no sessions this returns null, not an empty array.
		if (size > 0)
		{
		    java.util.Enumeration e = ht.elements();
		    javax.telephony.callcenter.RouteSession[] rss = new javax.telephony.callcenter.RouteSession[size];
		    int index = 0;
		    while (e.hasMoreElements())
		    {
			rss[index++] = (javax.telephony.callcenter.RouteSession)e.nextElement();
		    }
		    return rss;
		}
		return null;
	    }


	    /// <summary>
	    /// Informs all the route sessions the end of the RouteCallback and
	    /// removes them from the list.
	    /// </summary>
	    public void allRouteCallbackEnded()
	    {
		int size = ht.size();
		if (size > 0)
		{
		    java.util.Enumeration e = ht.elements();
		    while (e.hasMoreElements())
		    {
			RouteSessionImpl rsi = (RouteSessionImpl)e.nextElement();
			rsi.routeCallbackEnded();
			// Sessions are removed while ht.elements() is still being enumerated.
			removeRouteSession(rsi);
		    }
		}
		return;
	    }

	    // called by the route server when the route session is ended:
	    // remove the RouteSession object.
	    //
	    public void endRouteSession(RouteSessionImpl rsi)
	    {
		removeRouteSession(rsi);
		return;
	    }
	}
}
