/*
 * Terminal event carrying media-encryption key details for an RTP input stream: the call ID, the
 * RTP handle, a media security indicator and the key info. All of these are stored as passed and
 * returned by getters. The getters hand out the Impl-typed fields as their Calranex interface
 * types. The base receives the event name, the terminal and the fixed number 100.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRTPInputKeyEv"
	})]
	public sealed class CalranexRTPInputKeyEvImpl : TermEvImpl, CalranexRTPInputKeyEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		internal CalranexCallID callID;

		internal MediaEncryptionKeyInfo keyInfo;

		internal int mediaSecurityIndicator;

		internal RTPHandleImpl rtpHandle;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqt()
		{
		}

		// Argument order differs from field order: the indicator int comes before the key info,
		// and mekib64 is kept exactly as given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexRTPInputKeyEvImpl(TerminalImpl terminal, CalranexCallID cid, RTPHandleImpl h, int msi, MediaEncryptionKeyInfo mekib64) : base("CalranexRTPInputKeyEv", terminal, 100)
		{
			this.callID = cid;
			this.mediaSecurityIndicator = msi;
			this.keyInfo = mekib64;
			this.rtpHandle = h;
		}

		public sealed override int getID()
		{
			return 1073758214;
		}

		public CalranexCallID getCallID()
		{
			return this.callID;
		}

		public CalranexRTPHandle getCalranexRTPHandle()
		{
			return this.rtpHandle;
		}

		public CalranexMediaEncryptionKeyInfo getCalranexMediaEncryptionKeyInfo()
		{
			return this.keyInfo;
		}

		public int getCalranexMediaSecurityIndicator()
		{
			return this.mediaSecurityIndicator;
		}

		[HideFromJava]
		static CalranexRTPInputKeyEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
