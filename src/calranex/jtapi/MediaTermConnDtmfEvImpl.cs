namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	/// <summary>
	/// Raised when a DTMF digit is detected on a terminal connection; carries the digit ('0'-'9',
	/// '*', '#', 'A'-'D'). It is a media event, so only media call observers receive it.
	/// </summary>
	[Implements(new string[] { "javax.telephony.media.events.MediaTermConnDtmfEv" })]
	[SourceFile("CTQF")]
	public sealed class MediaTermConnDtmfEvImpl : TermConnEvImpl, global::javax.telephony.media.events.MediaTermConnDtmfEv
	{
		internal char dtmfDigit;

		// The event has no Calranex cause of its own (0); meta goes in the last slot, as the other
		// terminal connection events pass theirs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MediaTermConnDtmfEvImpl(TerminalConnectionImpl terminalConnection, int cause, char digit, int meta) : base("MediaTermConnDtmfEv", terminalConnection, cause, 0, meta)
		{
			this.dtmfDigit = digit;
		}

		public char getDtmfDigit()
		{
			return this.dtmfDigit;
		}

		public sealed override int getID()
		{
			// MediaTermConnDtmfEv.ID of the JTAPI media events (400 to 403).
			return 401;
		}
	}
}
