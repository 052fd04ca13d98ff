using System.Runtime.CompilerServices;
using javax.telephony.callcenter.events;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
    /// <summary>
    /// Delivered to the route callbacks when a route session goes to RE_ROUTE, so that they select
    /// another route.
    /// </summary>
    [Implements(new string[] { "javax.telephony.callcenter.events.ReRouteEvent" })]
    [SourceFile("CTQF")]
    public sealed class ReRouteEventImpl : RouteSessionEventImpl, ReRouteEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReRouteEventImpl(RouteSessionImpl rs)
            : base(rs)
        {
        }

        public override sealed string toString()
        {
            return "ReRouteEvent";
        }
    }
}
