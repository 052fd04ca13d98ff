/*
 * Call-control terminal connection event for held reversion. It adds no state of its own and hands
 * every argument, including the address, terminal, calling and called addresses, meta code and
 * state code, straight to CallCtlTermConnEvImpl under a fixed name.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexCallCtlTermConnHeldReversionEvImpl : CallCtlTermConnEvImpl, com.calranex.jtapi.extensions.CalranexCallCtlTermConnHeldReversionEv, javax.telephony.callcontrol.events.CallCtlTermConnEv, javax.telephony.callcontrol.events.CallCtlCallEv, javax.telephony.callcontrol.events.CallCtlEv, javax.telephony.events.Ev, javax.telephony.events.CallEv, javax.telephony.events.TermConnEv
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexCallCtlTermConnHeldReversionEvImpl(javax.telephony.TerminalConnection terminalConnection, int cause, int callControlCause, javax.telephony.Address address, javax.telephony.Terminal terminal, javax.telephony.Address callingAddress, javax.telephony.Address calledAddress, int metaCode, int stateCode)
			: base("CalranexCallCtlTermConnHeldReversionEv", terminalConnection, cause, callControlCause, address, terminal, callingAddress, calledAddress, metaCode, stateCode)
		{
		}

		/// <summary>
		/// Returning its own fixed identifier is the only behaviour this type adds; the override is
		/// sealed so it cannot change further down.
		/// </summary>
		public sealed override int getID()
		{
			return 1073762306;
		}
	}
}
