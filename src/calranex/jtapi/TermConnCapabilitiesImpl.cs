/*
 * Reports which terminal connection operations are available, either for one connection or, when
 * built without one, in general. Answer, hold and unhold follow the connection's ringing, talking
 * or held state. Recording depends on the connection's own checks, DTMF is always available, and
 * join, leave, playing and the media-URL and default speaker or microphone operations always
 * report false.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.Implements(new string[] { "javax.telephony.capabilities.TerminalConnectionCapabilities", "javax.telephony.callcontrol.capabilities.CallControlTerminalConnectionCapabilities", "javax.telephony.media.capabilities.MediaTerminalConnectionCapabilities" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class TermConnCapabilitiesImpl : global::java.lang.Object, global::javax.telephony.capabilities.TerminalConnectionCapabilities, global::javax.telephony.callcontrol.capabilities.CallControlTerminalConnectionCapabilities, global::javax.telephony.media.capabilities.MediaTerminalConnectionCapabilities
	{
		// Null when made with the no-argument constructor; then answer, hold and unhold report
		// true and both recording checks report false.
		internal global::com.calranex.jtapi.TerminalConnectionImpl terminalConnection;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnCapabilitiesImpl()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TermConnCapabilitiesImpl(global::com.calranex.jtapi.TerminalConnectionImpl connection) : this()
		{
			terminalConnection = connection;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool canAnswer()
		{
			// Evaluated on each call, so the answer follows the connection's state at that moment,
			// not its state when this object was made.
			return terminalConnection == null || terminalConnection.isRinging();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool canHold()
		{
			// Same pattern as canAnswer: true without a connection, otherwise only while the
			// connection reports talking.
			return terminalConnection == null || terminalConnection.isTalking();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool canUnhold()
		{
			// True without a connection, otherwise only while the connection reports held.
			return terminalConnection == null || terminalConnection.isHeld();
		}

		public bool canJoin()
		{
			return false;
		}

		public bool canLeave()
		{
			return false;
		}

		public bool canUseDefaultSpeaker()
		{
			return false;
		}

		public bool canUseDefaultMicrophone()
		{
			return false;
		}

		public bool canUseRecordURL()
		{
			return false;
		}

		public bool canUsePlayURL()
		{
			return false;
		}

		public bool canStartPlaying()
		{
			return false;
		}

		public bool canStopPlaying()
		{
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool canStartRecording()
		{
			// Unlike answer, hold and unhold, this reports false when no connection is attached.
			return terminalConnection != null && terminalConnection.canStartRecording();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool canStopRecording()
		{
			// Same rule as canStartRecording: false without a connection, otherwise whatever the
			// connection reports.
			return terminalConnection != null && terminalConnection.canStopRecording();
		}

		public bool canDetectDtmf()
		{
			// Reported as available whether or not a connection is attached.
			return true;
		}

		public bool canGenerateDtmf()
		{
			return true;
		}

	}
}
