/*
 * Event reporting that an address became restricted; it keeps only the address, and the provider
 * and cause go to ProvEvImpl.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public sealed class CalranexAddrRestrictedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexAddrRestrictedEv, com.calranex.jtapi.extensions.CalranexRestrictedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		internal javax.telephony.Address address;

		/// <summary>
		/// Uses the three-argument base constructor with a fixed event name, unlike the
		/// removed-from-terminal event, which builds its name from the address.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexAddrRestrictedEvImpl(ProviderImpl provider, javax.telephony.Address restrictedAddress, int cause)
			: base("CalranexAddrRestrictedEv", provider, cause)
		{
			address = restrictedAddress;
		}

		public sealed override int getID()
		{
			return 1073741840;
		}

		public javax.telephony.Address getAddress()
		{
			return address;
		}
	}
}
