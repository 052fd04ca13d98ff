/*
 * Represents a provider event that carries one integer, the days until password expiry, set at
 * construction. The event name and provider are passed on to ProvEvImpl.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvAuthenticationInfoEv" })]
	[SourceFile("CTQF")]
	public class CalranexProvAuthenticationInfoEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexProvAuthenticationInfoEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// The field is internal and not final, so code in this assembly can change it after
		// construction.
		internal int daysUntilPasswordExpiry;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqi()
		{
		}

		// The day count is stored unchecked, so zero or negative values pass through unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvAuthenticationInfoEvImpl(ProviderImpl providerImpl, int daysUntilPasswordExpiry) : base("CalranexProvAuthenticationInfoEv", providerImpl)
		{
			this.daysUntilPasswordExpiry = daysUntilPasswordExpiry;
		}

		// Returns a fixed ID, sealed against overriding.
		public sealed override int getID()
		{
			return 1073754134;
		}

		public int getDaysUntilPasswordExpiry()
		{
			return this.daysUntilPasswordExpiry;
		}

		[HideFromJava]
		static CalranexProvAuthenticationInfoEvImpl()
		{
			// Runs the ProvEvImpl static call when this type is initialised.
			ProvEvImpl.cvt();
		}
	}
}
