/*
 * Describes a terminal event for opening a logical media channel. It records the packet size,
 * payload type, RTP handle, connection mode, addressing mode and whether RTP is needed. All six
 * values are copied in by the constructor, never changed afterwards and returned as-is by the
 * getters. The event name, terminal and the value 100 go to TermEvImpl.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaOpenLogicalChannelEv" })]
	[SourceFile("CTQF")]
	public class CalranexMediaOpenLogicalChannelEvImpl : TermEvImpl, com.calranex.jtapi.extensions.CalranexMediaOpenLogicalChannelEv, com.calranex.jtapi.extensions.CalranexTermEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// Like the other fields, this is private and Java-final, and only the constructor writes
		// it, so each getter returns exactly what the creator passed in.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int payLoadType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int packetSize;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RTPHandleImpl rtpHandle;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int mediaConnectionMode;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int addressingModeForMedia;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool rtpRequired;

		// The body is empty, so a call only forces this class's static constructor to run.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cpz()
		{
		}

		// The constructor is internal, so only code in this assembly builds the event. No argument
		// is checked: any int, or a null handle, is stored unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexMediaOpenLogicalChannelEvImpl(TerminalImpl terminalImpl, RTPHandleImpl rtpHandleImpl, int packetSize, int payLoadType, int mediaConnectionMode, int addressingModeForMedia, bool rtpRequired) : base("CalranexMediaOpenLogicalChannelEv", terminalImpl, 100)
		{
			this.packetSize = packetSize;
			this.payLoadType = payLoadType;
			this.rtpHandle = rtpHandleImpl;
			this.mediaConnectionMode = mediaConnectionMode;
			this.addressingModeForMedia = addressingModeForMedia;
			this.rtpRequired = rtpRequired;
		}

		// Returns a fixed ID, and the sealed override keeps subclasses from altering it.
		public sealed override int getID()
		{
			return 1073758213;
		}

		public int getPacketSize()
		{
			return this.packetSize;
		}

		public int getPayLoadType()
		{
			return this.payLoadType;
		}

		public com.calranex.jtapi.extensions.CalranexRTPHandle getCalranexRTPHandle()
		{
			return this.rtpHandle;
		}

		public int getMediaConnectionMode()
		{
			return this.mediaConnectionMode;
		}

		public int getAddressingModeForMedia()
		{
			return this.addressingModeForMedia;
		}

		// Returns the flag exactly as it was given to the constructor.
		public bool isRTPRequired()
		{
			return this.rtpRequired;
		}

		// Runs the TermEvImpl initialization call before this type is first used.
		[HideFromJava]
		static CalranexMediaOpenLogicalChannelEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
