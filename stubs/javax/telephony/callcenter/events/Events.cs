// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcenter.events: the
// call center events and the route session events, with the members the repo's event classes
// provide.
namespace javax.telephony.callcenter.events
{
	using javax.telephony.events;

	public interface CallCentEv : Ev { }

	public interface CallCentCallEv : CallCentEv, CallEv { }

	public interface RouteSessionEvent
	{
		RouteSession getRouteSession();
	}

	public interface RouteEvent : RouteSessionEvent
	{
		RouteAddress getCurrentRouteAddress();
		Address getCallingAddress();
		Terminal getCallingTerminal();
		int getRouteSelectAlgorithm();
		string getSetupInformation();
	}

	public interface ReRouteEvent : RouteSessionEvent { }

	public interface RouteUsedEvent : RouteSessionEvent
	{
		Address getRouteUsed();
		Terminal getCallingTerminal();
		Address getCallingAddress();
		bool getDomain();
	}

	public interface RouteEndEvent : RouteSessionEvent { }

	public interface RouteCallbackEndedEvent
	{
		RouteAddress getRouteAddress();
	}
}
