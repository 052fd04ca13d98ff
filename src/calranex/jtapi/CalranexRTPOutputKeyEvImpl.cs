/*
 * Terminal event carrying media-encryption key details for an RTP output stream: the call ID, the
 * RTP handle, a media security indicator and the key info. All of these are stored as passed and
 * returned by getters typed as their Calranex interfaces. The base receives the event name, the
 * terminal and the fixed number 100.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using com.calranex.jtapi.extensions;
using javax.telephony.events;

namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.calranex.jtapi.extensions.CalranexRTPOutputKeyEv"
	})]
	public sealed class CalranexRTPOutputKeyEvImpl : TermEvImpl, CalranexRTPOutputKeyEv, CalranexTermEv, CalranexEv, Ev, TermEv
	{
		internal CalranexCallID callID;

		internal MediaEncryptionKeyInfo keyInfo;

		internal int mediaSecurityIndicator;

		internal RTPHandleImpl rtpHandle;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void cqw()
		{
		}

		// The indicator int comes before the key info in the arguments; neither is checked, and
		// mekib64 is kept exactly as given.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CalranexRTPOutputKeyEvImpl(TerminalImpl terminal, CalranexCallID cid, RTPHandleImpl h, int msi, MediaEncryptionKeyInfo mekib64) : base("CalranexRTPOutputKeyEv", terminal, 100)
		{
			this.callID = cid;
			this.mediaSecurityIndicator = msi;
			this.keyInfo = mekib64;
			this.rtpHandle = h;
		}

		// Differs by one from the input key event's ID, so getID tells output keys from input
		// keys.
		public sealed override int getID()
		{
			return 1073758215;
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
		static CalranexRTPOutputKeyEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
