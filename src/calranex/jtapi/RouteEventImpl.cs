using System.Runtime.CompilerServices;
using java.lang;
using com.calranex.jtapi.extensions;
using javax.telephony.callcenter;
using javax.telephony.callcenter.events;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
    //@@  <comment>
    //  * The RouteEvent interface represents internal JTAPI RouteEvent.
    //  * When JTAPI RouteCallback are instructed to route calls, they are delivered 
    //  * RouteEvent objects. The RouteEvent object includes the calling Terminal,
    //  * the calling Address and the Call object. <P>
    //  *
    //  * getCurrentRouteAddress() method returns reference to Address on
    //  * which the current RouteSession, for which the RouteEvent is generated,
    //  * is being processed.
    //  @@</comment>
    [Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRouteEvent" })]
    [SourceFile("CTQF")]
    public class RouteEventImpl : RouteSessionEventImpl, CalranexRouteEvent
    {
        //@@  <summary>
	    //@@      * Returns reference of <code>RouteAddress</code> on which current RouteSession
	    //@@      * for which RouteEvent was generated is being processed.
	    //@@      * </summary>
	    //@@      * @return  A reference to <code>RouteAddress</code>.
	    //@@      */
        public RouteAddress getCurrentRouteAddress()
        {
            return routeAddress;
        }

        //@@  <summary>
        //@@       * Returns the calling Address of the incoming call.
        //@@       *
        //@@       * @return the address object of the calling party.
        //@@       * cref = "javax.telephony.Address" />
        //@@       */
        //@@  </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public javax.telephony.Address getCallingAddress()
        {
            // Delegates to the call captured at construction, so the answer reflects the call's
            // current state, not a copy.
            return call.getCallingAddress();
        }

        //@@  <summary>
        //@@       * Obtain the calling Terminal of the incoming call.
        //@@       *
        //@@       * @return the calling terminal object
        //@@       * cref = "javax.telephony.Terminal" />
        //@@       */
        //@@  </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public javax.telephony.Terminal getCallingTerminal()
        {
            return call.getCallingTerminal();
        }

        //@@  <comment>
        //  * The routing algorithm used.    
        //  *
        //  * @return value 0 always.
        //  @@</comment>
        public int getRouteSelectAlgorithm()
        {
            // Always reports 0, whatever the session.
            return 0;
        }

        //@@  <comment>
        //  * The setup information sent in the setup message.
        //  *
        //  * @return always null.
        //  @@</comment>
        public string getSetupInformation()
        {
            // Always returns null. No setup information is carried.
            return null;
        }

        //@@  <comment>
        //  * calling party's IP address, in the form of inet.addr
        //  * @return calling party's IP address
        //  @@</comment>
        public java.net.InetAddress getCallingPartyIpAddr()
        {
            // Returns the value captured from the session at construction, which may be null.
            return callingPartyIpAddr;
        }

        //@@  <comment>
        //  * calling party's IP v6 address, in the form of inet.addr
        //  * @return calling party's IPv6 address
        //  @@</comment>
        public java.net.InetAddress getCallingPartyIpAddr_v6()
        {
            return callingPartyIpAddrV6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteEventImpl(RouteSessionImpl rsi)
            : base(rsi)
        {
            // Copies the call, address and IP values from the session when the event is built.
            // Later changes to the session do not reach this event.
            call = (CallImpl)rsi.getCall();
            routeAddress = rsi.getRouteAddress();
            callingPartyIpAddr = rsi.getCallingPartyIpAddr();
            callingPartyIpAddrV6 = rsi.getCallingPartyIpAddr_v6();
        }

        internal CallImpl call;
        internal RouteAddress routeAddress;
        internal java.net.InetAddress callingPartyIpAddr;
        internal java.net.InetAddress callingPartyIpAddrV6;
    }

    //@@  <comment>
    //@@ *
    //@@ * The <CODE>RouteCallbackEndedEvent</CODE> is delivered
    //@@ * when a {@link RouteCallback RouteCallback} instance has ended.<P>
    //@@ * Class is based on JTAPI 1.2 Specification. 
    //@@ 
    //@@</comment>
    [Implements(new string[] { "javax.telephony.callcenter.events.RouteCallbackEndedEvent" })]
    [SourceFile("CTQF")]
    public sealed class RouteCallbackEndedEventImpl : RouteSessionEventImpl, javax.telephony.callcenter.events.RouteCallbackEndedEvent
    {
        // Takes the route address from the session when the event is built, as RouteEventImpl
        // does.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RouteCallbackEndedEventImpl(RouteSessionImpl rs)
            : base(rs)
        {
            routeAddress = rs.getRouteAddress();
        }

        //@@  <summary>
        //@@       * Obtain the Route Address the event pertains to.
        //@@       *
        //@@       * @return The routed address that this event pertains to.
        //@@       * cref = "javax.telephony.callcenter.RouteAddress" />
        //@@       */
        //@@  </summary>
        public RouteAddress getRouteAddress()
        {
            return routeAddress;
        }

        public override sealed string toString()
        {
            return "RouteCallbackEndedEvent";
        }

        internal RouteAddress routeAddress;
    }

    //@@ <summary>
    //@@ * The <CODE>RouteEndEvent</CODE> is delivered
    //@@ * whenever a {@link RouteSession RouteSession} instance is ended.<P>
    //@@ * Class is based on JTAPI 1.2 Specification.
    //@@</summary>
    [Implements(new string[] { "javax.telephony.callcenter.events.RouteEndEvent" })]
    [SourceFile("CTQF")]
    public sealed class RouteEndEventImpl : RouteSessionEventImpl, RouteEndEvent
    {
        // Adds nothing to the base event apart from its type and name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RouteEndEventImpl(RouteSessionImpl rs)
            : base(rs)
        {
        }

        public override sealed string toString()
        {
            return "RouteEndEvent";
        }
    }
}
