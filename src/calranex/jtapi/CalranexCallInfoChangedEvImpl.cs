/*
 * Call event reporting that information on a call changed, carrying the terminal and address it
 * concerns.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexCallInfoChangedEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexCallInfoChangedEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal javax.telephony.Terminal terminal;

		internal javax.telephony.Address address;

		/// <summary>
		/// The fields are first set to null and then overwritten with the arguments, so the result
		/// is just the given terminal and address, either of which may be null. The cause fills
		/// both cause positions of CallEvImpl.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexCallInfoChangedEvImpl(com.calranex.jtapi.extensions.CalranexCall call, javax.telephony.Terminal changedTerminal, javax.telephony.Address changedAddress, int cause, int metaCode)
			: base("CalranexCallInfoChangedEv", call, cause, cause, metaCode)
		{
			terminal = null;
			address = null;
			terminal = changedTerminal;
			address = changedAddress;
		}

		public sealed override int getID()
		{
			return 1073754133;
		}

		public javax.telephony.Terminal getTerminal()
		{
			return terminal;
		}

		public javax.telephony.Address getAddress()
		{
			return address;
		}
	}
}
