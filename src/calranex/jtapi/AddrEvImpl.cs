/*
 * Common base for events about one address: it builds the event name, keeps the address and
 * returns it through getAddress.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public abstract class AddrEvImpl : EvImpl
	{
		internal IntraProviderAddress I;

		static AddrEvImpl()
		{
			EvImpl.ctx();
		}

		protected internal static void ckb()
		{
		}

		internal AddrEvImpl(string eventName, IntraProviderAddress address, int cause)
			: base(!address.provider.jtapiDebugTraceEnabled()
				? eventName
				: new global::java.lang.StringBuffer()
					.append("(")
					.append(((ProviderImpl)address.getProvider()).getProviderID())
					.append(") [")
					.append(address.getName())
					.append(":")
					.append(address.getPartition())
					.append("] ")
					.append(eventName)
					.toString(), cause)
		{
			I = address;
			printEvent(address.provider);
		}

		public global::javax.telephony.Address getAddress()
		{
			return I;
		}
	}
}
