/*
 * Immutable report linking a call object and its call leg ID to an integer security indicator. All
 * three are set in the constructor, never change afterwards, and are read through getters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.cti.client
{
	public class CCNMediaCallSecurityIndicator : java.lang.Object
	{
		private readonly ICCNCall call;

		private readonly CCNCallID callID;

		private readonly int securityIndicator;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNMediaCallSecurityIndicator(ICCNCall iccnc, CCNCallID ccncid, int i)
		{
			call = iccnc;
			callID = ccncid;
			securityIndicator = i;
		}

		public ICCNCall getCCNCall()
		{
			return call;
		}

		public CCNCallID getCCNCallID()
		{
			return callID;
		}

		public int getSecurityIndicator()
		{
			return securityIndicator;
		}
	}
}
