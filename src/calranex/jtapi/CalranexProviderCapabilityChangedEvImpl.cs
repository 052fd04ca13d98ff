/*
 * Reports that a provider's capabilities changed, carrying the new capabilities object plus nine
 * flags that each say whether one capability changed. The constructor takes the flags by position
 * as b1 to b9 and copies each into its own private field. The has-methods then return those fields
 * one to one. Nothing links the flags to provCap, so a flag and the capability it names can
 * disagree if the caller passes them that way.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexProviderCapabilityChangedEv"
	})]
	public class CalranexProviderCapabilityChangedEvImpl : ProvEvImpl, CalranexProviderCapabilityChangedEv
	{
		// Public and not readonly, so any code can swap the capabilities object after
		// construction; getCapability returns whatever is there at call time.
		public ProviderCapabilitiesImpl provCap;

		private bool observeAnyTerminalChanged;

		private bool monitorParkDNChanged;

		private bool modifyCallingPartyChanged;

		private bool recordingCapabilityChanged;

		private bool monitorCapabilityChanged;

		private bool ipv6CapabilityChanged;

		private bool connectedTransferConferenceCapabilityChanged;

		private bool observeTerminalsWithRollOverModeChanged;

		private bool canAutoPickupChanged;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqs()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalranexProviderCapabilityChangedEvImpl(ProviderImpl pi, ProviderCapabilitiesImpl pci, bool b1, bool b2, bool b3, bool b4, bool b5, bool b6, bool b7, bool b8, bool b9) : base("CalranexProviderCapabilityChangedEv", pi)
		{
			// Each flag is turned into 0 or 1 here and back into a bool below, which leaves its
			// value as passed: true stays true and false stays false.
			int b10 = b1 ? 1 : 0;
			int b11 = b2 ? 1 : 0;
			int b12 = b3 ? 1 : 0;
			int b13 = b4 ? 1 : 0;
			int b14 = b5 ? 1 : 0;
			int b15 = b6 ? 1 : 0;
			int b16 = b7 ? 1 : 0;
			int b17 = b8 ? 1 : 0;
			int b18 = b9 ? 1 : 0;
			
			// These resets are overwritten by the assignments after provCap, so the final values
			// come only from b1 to b9.
			this.observeAnyTerminalChanged = false;
			this.monitorParkDNChanged = false;
			this.modifyCallingPartyChanged = false;
			this.recordingCapabilityChanged = false;
			this.monitorCapabilityChanged = false;
			this.ipv6CapabilityChanged = false;
			this.connectedTransferConferenceCapabilityChanged = false;
			this.observeTerminalsWithRollOverModeChanged = false;
			this.canAutoPickupChanged = false;
			this.provCap = pci;
			// Positional map: b1 is observe any terminal, b2 monitor park DN, b3 modify calling
			// party, b4 recording, b5 monitor, b6 IPv6, b7 connected transfer/conference, b8
			// rollover-mode terminals and b9 auto pickup. Swapping two arguments at a call site
			// silently swaps two flags.
			this.observeAnyTerminalChanged = (b10 != 0);
			this.monitorParkDNChanged = (b11 != 0);
			this.modifyCallingPartyChanged = (b12 != 0);
			this.recordingCapabilityChanged = (b13 != 0);
			this.monitorCapabilityChanged = (b14 != 0);
			this.ipv6CapabilityChanged = (b15 != 0);
			this.connectedTransferConferenceCapabilityChanged = (b16 != 0);
			this.observeTerminalsWithRollOverModeChanged = (b17 != 0);
			this.canAutoPickupChanged = (b18 != 0);
		}

		public CalranexProviderCapabilities getCapability()
		{
			return this.provCap;
		}

		public sealed override int getID()
		{
			return 1073741846;
		}

		public bool hasObserveAnyTerminalChanged()
		{
			return this.observeAnyTerminalChanged;
		}

		public bool hasMonitorParkDNChanged()
		{
			return this.monitorParkDNChanged;
		}

		public bool hasModifyCallingPartyChanged()
		{
			return this.modifyCallingPartyChanged;
		}

		// Reads the b5 flag, whereas the recording flag below comes from b4, so the order of these
		// getters is not the order of the constructor's arguments.
		public bool hasMonitorCapabilityChanged()
		{
			return this.monitorCapabilityChanged;
		}

		public bool hasRecordingCapabilityChanged()
		{
			return this.recordingCapabilityChanged;
		}

		public bool hasIPv6CapabilityChanged()
		{
			return this.ipv6CapabilityChanged;
		}

		public bool hasConnectedTransferConferenceCapabilityChanged()
		{
			return this.connectedTransferConferenceCapabilityChanged;
		}

		public bool hasObserveTerminalsWithRollOverModeChanged()
		{
			return this.observeTerminalsWithRollOverModeChanged;
		}

		public bool hasCanAutoPickupChanged()
		{
			return this.canAutoPickupChanged;
		}

		[HideFromJava]
		static CalranexProviderCapabilityChangedEvImpl()
		{
			ProvEvImpl.cvt();
		}
	}
}
