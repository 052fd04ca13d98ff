/*
 * Turns CTI codes and objects into trace text through static methods that keep no state, so they
 * can be called in any order. Integer decoders either pass the code through as decimal text or
 * switch on named constants and fall back to UNKNOWN(n) for any other value. Object decoders build
 * one StringBuffer of name=value pairs in a fixed order. They write "null" for a null argument or
 * element and leave each value's formatting to StringBuffer.append.
 */
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	/// <summary>
	/// Static decoders of CTI codes for traces: each turns a code or a CTI object into the text
	/// that the jtapi layer writes to the CTI debug trace. Only codes with a constant class here
	/// (PARKSTATUS, RECORDCONFIG) are decoded to names; the others come back as the number.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class CTITrace : java.lang.Object
	{
		/// <summary>
		/// Private, so the class cannot be created from outside; every member is static.
		/// </summary>
		private CTITrace()
		{
		}

		// No constant class exists for call states; jtapi's EventList.getName has the names.
		public static string callState(int i)
		{
			// The code comes back as plain decimal text; for example, 3 gives "3" and -1 gives
			// "-1".
			return java.lang.Integer.toString(i);
		}

		public static string callStateCause(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string callReason(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string destinationType(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string featureID(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string tone(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string whichCodeRequired(int i)
		{
			return java.lang.Integer.toString(i);
		}

		public static string parkState(int i)
		{
			switch (i)
			{
			// C# case labels must be constants, so these PARKSTATUS members have to be const and
			// distinct, or the switch would not compile.
			case PARKSTATUS.PARKED:
				return "PARKED";
			case PARKSTATUS.REMINDER:
				return "REMINDER";
			case PARKSTATUS.RETRIEVED:
				return "RETRIEVED";
			case PARKSTATUS.ABANDONED:
				return "ABANDONED";
			case PARKSTATUS.FORWARDED:
				return "FORWARDED";
			default:
				// Any code without a case is kept visible rather than dropped; for example, 42
				// gives "UNKNOWN(42)".
				return new java.lang.StringBuffer().append("UNKNOWN(").append(i).append(")").toString();
			}
		}

		public static string recordConfig(int i)
		{
			switch (i)
			{
			case RECORDCONFIG.NONE:
				return "NONE";
			case RECORDCONFIG.AUTOMATIC:
				return "AUTOMATIC";
			// APPLICATIONCONTROLLEDCALLBASED has the same code, so both names are given.
			case RECORDCONFIG.SELECTIVE:
				// Two case labels with the same value would not compile, so one case stands for
				// both names.
				return "SELECTIVE/APPLICATIONCONTROLLEDCALLBASED";
			case RECORDCONFIG.DEVICEBASED:
				return "DEVICEBASED";
			default:
				return new java.lang.StringBuffer().append("UNKNOWN(").append(i).append(")").toString();
			}
		}

		// Every caller appends this straight after another value, so it starts with a space.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string decodeCallInfo(ICCNCallInfo info)
		{
			if (info == null)
			{
				// The null result keeps the same leading space as the full result, so a caller's
				// text reads the same either way.
				return " null";
			}
			// The pairs are joined with ", " in a fixed order. A getter that returns null appends
			// the text "null" instead of throwing.
			return new java.lang.StringBuffer().append(" callingParty=").append(info.getCallingParty())
				.append(", callingPartyName=").append(info.getCallingPartyName())
				.append(", calledParty=").append(info.getCalledParty())
				.append(", calledPartyName=").append(info.getCalledPartyName())
				.append(", originalParty=").append(info.getOriginalParty())
				.append(", lastRedirectedParty=").append(info.getLastRedirectedParty())
				.append(", unModifiedCallingParty=").append(info.getUnModifiedCallingParty())
				.append(", unModifiedCalledParty=").append(info.getUnModifiedCalledParty())
				.append(", origin=").append(info.getOrigin())
				.append(", reason=").append(info.getReason())
				.append(", activeTone=").append(info.getActiveTone())
				.append(", deviceName=").append(info.getDeviceName())
				.append(", remoteInUse=").append(info.isRemoteInUse())
				.append(", privacyOn=").append(info.isPrivacyOn())
				.append(", callSelectStatus=").append(info.getCallSelectStatus())
				.append(", featurePriority=").append(info.getFeaturePriority())
				.append(", uniqueID=").append(info.getUniqueID())
				.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string decodeLineInfo(ICCNLineInfo info)
		{
			// Unlike decodeCallInfo, neither result here starts with a space.
			if (info == null)
			{
				return "null";
			}
			return new java.lang.StringBuffer().append("numActiveCalls=").append(info.getNumActiveCalls())
				.append(", maxActiveCalls=").append(info.getMaxActiveCalls())
				.append(", numCallsOnHold=").append(info.getNumCallsOnHold())
				.append(", maxCallsOnHold=").append(info.getMaxCallsOnHold())
				.append(", numHoldPending=").append(info.getNumHoldPending())
				.append(", maxHoldPending=").append(info.getMaxHoldPending())
				.append(", numParkedCalls=").append(info.getNumParkedCalls())
				.append(", messageWaitingLampMode=").append(info.getMessageWaitingLampMode())
				.append(", canHold=").append(info.CanHold())
				.append(", canTransfer=").append(info.CanTransfer())
				.append(", canBlindTransfer=").append(info.CanBlindTransfer())
				.append(", canConference=").append(info.CanConference())
				.append(", canForward=").append(info.CanForward())
				.append(", canPark=").append(info.CanPark())
				.append(", canCompleteCall=").append(info.CanCompleteCall())
				.toString();
		}

		// CCNParticipantInfo has no toString of its own, so its public fields are listed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string participantInfoToString(CCNParticipantInfo[] arr)
		{
			if (arr == null)
			{
				return "null";
			}
			// An empty array gives "[]", and a single element gives "[{...}]" with no separator.
			java.lang.StringBuffer sb = new java.lang.StringBuffer().append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				// The separator goes before every element except the first, so for example three
				// elements give "[{..}, {..}, {..}]".
				if (i > 0)
				{
					sb.append(", ");
				}
				CCNParticipantInfo p = arr[i];
				// A null element is written as "null" and skipped with continue, so its fields are
				// never read. Its separator was already added above, so the commas stay in order.
				if (p == null)
				{
					sb.append("null");
					continue;
				}
				sb.append("{number=").append(p.number).append(", name=").append(p.name)
					.append(", partition=").append(p.partition).append(", state=").append(p.state)
					.append(", endpointType=").append(p.endpointType).append("}");
			}
			return sb.append("]").toString();
		}

		// CCNCallForwardInformation has no toString of its own, so its getters are listed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string callForwardInfoToString(CCNCallForwardInformation[] arr)
		{
			if (arr == null)
			{
				return "null";
			}
			// Built the same way as participantInfoToString: "[" first, ", " between elements, "]"
			// last.
			java.lang.StringBuffer sb = new java.lang.StringBuffer().append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				if (i > 0)
				{
					sb.append(", ");
				}
				CCNCallForwardInformation f = arr[i];
				// A null entry becomes "null" before any getter is called on it, and the loop
				// moves on to the next element.
				if (f == null)
				{
					sb.append("null");
					continue;
				}
				sb.append("{type=").append(f.getForwardType()).append(", destination=").append(f.getForwardDestination())
					.append(", partition=").append(f.getForwardPartition()).append("}");
			}
			return sb.append("]").toString();
		}
	}
}
