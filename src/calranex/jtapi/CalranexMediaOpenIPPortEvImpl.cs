/*
 * Holds one terminal event that carries an RTP handle and an addressing mode. Both values are
 * fixed at construction and later read back unchanged. The base TermEvImpl receives the event
 * name, the terminal and the value 100.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaOpenIPPortEv" })]
	[SourceFile("CTQF")]
	public class CalranexMediaOpenIPPortEvImpl : TermEvImpl, com.calranex.jtapi.extensions.CalranexMediaOpenIPPortEv, com.calranex.jtapi.extensions.CalranexTermEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.TermEv
	{
		// Assigned only in the constructor, and the attribute marks it final on the Java side. It
		// may be null if the caller passed null.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RTPHandleImpl rtpHandle;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int mediaIPAddressingMode;

		// The body is empty, so calling it only makes the runtime run this class's static
		// constructor first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void cpy()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexMediaOpenIPPortEvImpl(TerminalImpl terminalImpl, RTPHandleImpl rtpHandleImpl, int addressingMode) : base("CalranexMediaOpenIPPortEv", terminalImpl, 100)
		{
			this.rtpHandle = rtpHandleImpl;
			this.mediaIPAddressingMode = addressingMode;
		}

		// Returns a fixed event ID. Because the override is sealed, no subclass can change the ID.
		public sealed override int getID()
		{
			return 1073758216;
		}

		public int getMediaIPAddressingMode()
		{
			return this.mediaIPAddressingMode;
		}

		public com.calranex.jtapi.extensions.CalranexRTPHandle getCalranexRTPHandle()
		{
			return this.rtpHandle;
		}

		// Runs the base event class's initialization call when this type is first used.
		[HideFromJava]
		static CalranexMediaOpenIPPortEvImpl()
		{
			TermEvImpl.InitializeClass();
		}
	}
}
