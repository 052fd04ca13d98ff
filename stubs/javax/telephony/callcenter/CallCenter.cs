// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcenter: the call
// center provider, route addresses, route sessions and the route callback. Members are those the
// repo's implementing classes provide and its callers call; the RouteSession state constants hold
// the values RouteSessionImpl uses.
namespace javax.telephony.callcenter
{
	using javax.telephony.callcenter.events;

	public interface CallCenterProvider : Provider
	{
		RouteAddress[] getRouteableAddresses();
		ACDAddress[] getACDAddresses();
		ACDManagerAddress[] getACDManagerAddresses();
	}

	public interface ACDAddress : Address { }

	public interface ACDManagerAddress : Address { }

	public interface RouteAddress : Address
	{
		void registerRouteCallback(RouteCallback routeCallback);
		void cancelRouteCallback(RouteCallback routeCallback);
		RouteCallback[] getRouteCallback();
		RouteSession[] getActiveRouteSessions();
	}

	public interface RouteSession
	{
		public const int ROUTE = 1;
		public const int ROUTE_USED = 2;
		public const int ROUTE_END = 3;
		public const int RE_ROUTE = 4;
		public const int ROUTE_CALLBACK_ENDED = 5;

		RouteAddress getRouteAddress();
		void selectRoute(string[] routeSelected);
		void endRoute(int errorValue);
		int getState();
		int getCause();
	}

	/// <summary>Implemented by the application; RouteSessionImpl calls these four.</summary>
	public interface RouteCallback
	{
		void routeEvent(RouteEvent routeEvent);
		void reRouteEvent(ReRouteEvent reRouteEvent);
		void routeUsedEvent(RouteUsedEvent routeUsedEvent);
		void routeEndEvent(RouteEndEvent routeEndEvent);
	}

	public interface CallCenterCallObserver : CallObserver { }
}
