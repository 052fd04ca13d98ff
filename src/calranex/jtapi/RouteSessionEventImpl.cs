using System.Runtime.CompilerServices;
using java.lang;
using javax.telephony.callcenter;
using javax.telephony.callcenter.events;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
    //@@ <summary>
    //@@  *  The <CODE>RouteSessionEvent</CODE> is the base class of
    //@@<CODE>RouteCallbackEndedEvent</CODE> and <CODE>RouteEndEvent</CODE>.
    //@@  *  <BR>
    //@@  *  Class is based on <CODE>JTAPI 1.2</CODE> Specification.</summary>
    //@@  *
    //@@  * @see RouteCallbackEndedEventImpl
    //@@  * @see RouteEndEventImpl
    //@@  
    [Implements(new string[] { "javax.telephony.callcenter.events.RouteSessionEvent" })]
    [SourceFile("CTQF")]
    public class RouteSessionEventImpl : Object, RouteSessionEvent
    {
        // Declared with the interface type, but the only constructor stores a RouteSessionImpl
        // here.
        internal RouteSession routeSession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RouteSessionEventImpl(RouteSessionImpl rs)
        {
            // The session is fixed at construction. Subclasses read their details from it at that
            // moment.
            this.routeSession = rs;
        }

        public RouteSession getRouteSession()
        {
            return routeSession;
        }

        public override string toString()
        {
            return "RouteSessionEvent";
        }
    }
}
