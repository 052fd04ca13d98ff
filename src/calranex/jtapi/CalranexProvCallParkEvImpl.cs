/*
 * Represents a provider feature event that records a call-park action. It holds the parking party,
 * parked party and park DN, their three partitions, a state, a reason and an integer call ID. The
 * feature ID goes to CalranexProvFeatureEvImpl along with the event name and provider. Everything
 * else is kept here and returned unchanged.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvCallParkEv" })]
	[SourceFile("CTQF")]
	public class CalranexProvCallParkEvImpl : CalranexProvFeatureEvImpl, com.calranex.jtapi.extensions.CalranexProvCallParkEv, com.calranex.jtapi.extensions.CalranexProvFeatureEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// Each party string has a matching partition field further down. The two are passed
		// separately and are never combined in this class.
		internal string parkingParty;

		internal string parkedParty;

		internal string parkDN;

		internal int state;

		internal int reason;

		internal int callIDValue;

		internal string parkingPartyPartition;

		internal string parkedPartyPartition;

		internal string parkPartyPartition;

		// The body is empty, so a call only forces this class's static constructor to run.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqj()
		{
		}

		// The constructor stores all nine values without validation. Only the name, provider and
		// feature ID go to the base class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvCallParkEvImpl(ProviderImpl providerImpl, int featureID, string parkingParty, string parkedParty, string parkDN, int state, int reason, int callIDValue, string parkingPartyPartition, string parkedPartyPartition, string parkPartyPartition) : base("CalranexProvCallParkEv", providerImpl, featureID)
		{
			this.parkingParty = parkingParty;
			this.parkedParty = parkedParty;
			this.parkDN = parkDN;
			this.state = state;
			this.reason = reason;
			this.callIDValue = callIDValue;
			this.parkingPartyPartition = parkingPartyPartition;
			this.parkedPartyPartition = parkedPartyPartition;
			this.parkPartyPartition = parkPartyPartition;
		}

		public string getParkingParty()
		{
			return this.parkingParty;
		}

		public string getParkedParty()
		{
			return this.parkedParty;
		}

		public string getParkDN()
		{
			return this.parkDN;
		}

		public int getState()
		{
			return this.state;
		}

		public int getReason()
		{
			return this.reason;
		}

		// Returns the raw call ID integer stored by the constructor.
		public int getintCallIDValue()
		{
			return this.callIDValue;
		}

		// Returns a fixed ID. It is sealed here, while getFeatureID stays virtual in the base.
		public sealed override int getID()
		{
			return 1073754113;
		}

		public string getParkingPartyPartition()
		{
			return this.parkingPartyPartition;
		}

		public string getParkedPartyPartition()
		{
			return this.parkedPartyPartition;
		}

		public string getParkPartyPartition()
		{
			return this.parkPartyPartition;
		}

		[HideFromJava]
		static CalranexProvCallParkEvImpl()
		{
			// Calling the base class's empty static method makes the runtime run
			// CalranexProvFeatureEvImpl's static constructor first. That constructor in turn calls
			// ProvEvImpl.cvt.
			CalranexProvFeatureEvImpl.cqk();
		}
	}
}
