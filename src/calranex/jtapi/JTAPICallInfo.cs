/*
 * Wraps one ICCNCallInfo and exposes its party, name, privacy and redirect details through
 * getters, most of which forward the call directly. The calling-party and called-party number and
 * partition getters first test the matching party name. If that name starts with "Monitoring" or
 * "Coaching", they return the far-end line ID DN or partition instead. Getters without a Modified
 * prefix return the info's unmodified values, while the Modified ones return its plain values. The
 * call object is read once, at construction, and kept.
 */
using System;
using System.Runtime.CompilerServices;
using com.calranex.cti.client;
using IKVM.Attributes;
using java.net;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public class JTAPICallInfo : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderImpl provider;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ICCNCall call;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ICCNCallInfo callInfo;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPICallInfo(ICCNCallInfo iccnci, ProviderImpl pi)
		{
			provider = pi;
			callInfo = iccnci;
			call = iccnci.getCall();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getReason()
		{
			return callInfo.getReason();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCalledPartyPi()
		{
			return callInfo.getCalledPartyPi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCallingPartyPi()
		{
			return callInfo.getCallingPartyPi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getOriginalParty()
		{
			// Returns the unmodified original called party; getModifiedOriginalCalledParty
			// supplies the other form.
			return callInfo.getUnModifiedOriginalCalledParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCalledPartyPartition()
		{
			// Uses the same name test as getCalledParty, so the number and the partition come from
			// one source. A called name of "Monitoring 2001" yields the far-end partition, while a
			// null or any other name falls through to the called party DN info.
			if (callInfo.getCalledPartyName() != null)
			{
				if (java.lang.String.instancehelper_startsWith(callInfo.getCalledPartyName(), "Monitoring") || java.lang.String.instancehelper_startsWith(callInfo.getCalledPartyName(), "Coaching"))
				{
					return callInfo.getFarEndLineIdPartition();
				}
			}
			return callInfo.getCalledPartyDnInfo().getPartition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCallPresentable()
		{
			return callInfo.getCallPresentable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCallingParty()
		{
			// A null calling name skips the prefix test and returns the unmodified calling party.
			// The test is case-sensitive, so "monitoring" does not switch to the far-end DN.
			if (callInfo.getCallingPartyName() != null)
			{
				if (java.lang.String.instancehelper_startsWith(callInfo.getCallingPartyName(), "Monitoring") || java.lang.String.instancehelper_startsWith(callInfo.getCallingPartyName(), "Coaching"))
				{
					return callInfo.getFarEndLineIdDN();
				}
			}
			return callInfo.getUnModifiedCallingParty();
		}

		public ICCNCallInfo getCCNCallInfo()
		{
			return callInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCallingPartyName()
		{
			return callInfo.getCallingPartyName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCurrentCallingPartyUnicodeDisplayName()
		{
			return callInfo.getUnicodeUnModifiedCallingPartyDisplayName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCurrentCallingPartyUnicodeDisplayNamelocale()
		{
			return callInfo.getCallingPartyLocale();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCallingPartyNamePi()
		{
			return callInfo.getCallingPartyNamePi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCalledPartyName()
		{
			return callInfo.getCalledPartyName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCurrentCalledPartyUnicodeDisplayName()
		{
			return callInfo.getUnicodeUnModifiedCalledPartyDisplayName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCurrentCalledPartyUnicodeDisplayNamelocale()
		{
			return callInfo.getCalledPartyLocale();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getCalledPartyNamePi()
		{
			return callInfo.getCalledPartyNamePi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCalledParty()
		{
			// Mirrors getCallingParty on the called side. The far-end DN is shared by both, so a
			// call where both names carry the prefix reports the same DN for the calling and the
			// called party.
			if (callInfo.getCalledPartyName() != null)
			{
				if (java.lang.String.instancehelper_startsWith(callInfo.getCalledPartyName(), "Monitoring") || java.lang.String.instancehelper_startsWith(callInfo.getCalledPartyName(), "Coaching"))
				{
					return callInfo.getFarEndLineIdDN();
				}
			}
			return callInfo.getUnModifiedCalledParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getfwdDestinationPartyPartition()
		{
			return callInfo.getfwdDestinationPartyDnInfo().getPartition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getModifiedCallingParty()
		{
			// Modified and unmodified forms are swapped relative to the info's method names. This
			// returns the info's getCallingParty, whereas getCallingParty here returns
			// getUnModifiedCallingParty.
			return callInfo.getCallingParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getModifiedCalledParty()
		{
			return callInfo.getCalledParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCallingPartyPartition()
		{
			// Applies the same prefix rule to the calling name as getCallingParty, so the
			// partition pairs with the DN that getter returns for that name.
			if (callInfo.getCallingPartyName() != null)
			{
				if (java.lang.String.instancehelper_startsWith(callInfo.getCallingPartyName(), "Monitoring") || java.lang.String.instancehelper_startsWith(callInfo.getCallingPartyName(), "Coaching"))
				{
					return callInfo.getFarEndLineIdPartition();
				}
			}
			return callInfo.getCallingPartyDnInfo().getPartition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getGlobalizedCallingParty()
		{
			return callInfo.getGlobalizedCallingParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getOrigin()
		{
			return callInfo.getOrigin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getPrefixCode()
		{
			return callInfo.getPrefixCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getCallingPartyDeviceName()
		{
			return callInfo.getCallingPartyDeviceName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getOriginalCalledPartyPi()
		{
			return callInfo.getOriginalCalledPartyPi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getOriginalCalledPartyNamePi()
		{
			return callInfo.getOriginalCalledPartyNamePi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getOriginalCalledPartyPartition()
		{
			return callInfo.getOriginalCalledPartyDnInfo().getPartition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getLastRedirectedParty()
		{
			return callInfo.getUnModifiedLastRedirectedParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getLastRedirectingPartyPi()
		{
			return callInfo.getLastRedirectingPartyPi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getLastRedirectingPartyNamePi()
		{
			return callInfo.getLastRedirectingPartyNamePi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getLastRedirectedPartyPartition()
		{
			// Reads the partition from the last redirecting party DN info, the same object
			// getLrpDnInfo returns. Here it is paired with the unmodified last redirected party.
			return callInfo.getlastRedirectingPartyDnInfo().getPartition();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getLastRedirectedPartyName()
		{
			return callInfo.getLastRedirectedPartyName();
		}

		public ICCNCall getCall()
		{
			// Returns the call captured in the constructor, not a fresh read from callInfo.
			return call;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getDeviceName()
		{
			return callInfo.getDeviceName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getOriginalPartyName()
		{
			return callInfo.getOriginalPartyName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getActiveTone()
		{
			return callInfo.getActiveTone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isRemoteInUse()
		{
			return callInfo.isRemoteInUse();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isPrivacyOn()
		{
			return callInfo.isPrivacyOn();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getCallSelectStatus()
		{
			return callInfo.getCallSelectStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getModifiedOriginalCalledParty()
		{
			// Returns the info's plain original party, the counterpart of the unmodified value
			// from getOriginalParty.
			return callInfo.getOriginalParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getModifiedLastRedirectedParty()
		{
			return callInfo.getLastRedirectedParty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNPartyDnInfo getLrpDnInfo()
		{
			return callInfo.getlastRedirectingPartyDnInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InetAddress getCallingPartyIpAddr()
		{
			// Forwards the calling party address as callInfo gives it. getCallingPartyIpAddr_v6
			// reads a separate _v6 value.
			return callInfo.getCallingPartyIpAddr();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getFeaturePriority()
		{
			return callInfo.getFeaturePriority();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public InetAddress getCallingPartyIpAddr_v6()
		{
			return callInfo.getCallingPartyIpAddr_v6();
		}
	}
}
