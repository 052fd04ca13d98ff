/*
 * Represents a provider event that reports a reason code together with a pickup group. The group
 * is built from its DN and partition strings at construction, and both values are returned
 * unchanged.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvPickupNotificationRegistrationClosedEv" })]
	[SourceFile("CTQF")]
	public class CalranexProvPickupNotificationRegistrationClosedEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexProvPickupNotificationRegistrationClosedEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// The fields are internal and not final, so code in this assembly can change them after
		// construction.
		internal int reason;

		internal com.calranex.jtapi.extensions.CalranexPickupGroup pickupGroup;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cqm()
		{
		}

		// A new CalranexPickupGroupImpl is made even when both strings are null. In that case its
		// toString gives the fixed "No Pickup Group Defined" text.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvPickupNotificationRegistrationClosedEvImpl(ProviderImpl providerImpl, int reason, string pickupGroupDN, string pickupGroupPartition) : base("CalranexProvPickupNotificationRegistrationClosedEv", providerImpl)
		{
			this.reason = reason;
			this.pickupGroup = new CalranexPickupGroupImpl(pickupGroupDN, pickupGroupPartition);
		}

		// Returns a fixed ID, sealed against overriding.
		public sealed override int getID()
		{
			return 1073754132;
		}

		public com.calranex.jtapi.extensions.CalranexPickupGroup getPickupGroup()
		{
			return this.pickupGroup;
		}

		// Returns the reason code as given, without checking its range.
		public int getReason()
		{
			return this.reason;
		}

		[HideFromJava]
		static CalranexProvPickupNotificationRegistrationClosedEvImpl()
		{
			// Runs the ProvEvImpl static call during type initialisation.
			ProvEvImpl.cvt();
		}
	}
}
