// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcontrol.events: the
// call control events, with the members the repo's event classes provide and the ID each of their
// getID() returns.
namespace javax.telephony.callcontrol.events
{
	using javax.telephony.events;

	/// <summary>
	/// Unlike JTAPI's CallCtlEv, this stub declares none of the call control cause constants. Its
	/// package also lacks JTAPI's do-not-disturb and message-waiting events, keeping only the
	/// forwarding address event.
	/// </summary>
	public interface CallCtlEv : Ev
	{
		int getCallControlCause();
	}

	public interface CallCtlAddrEv : CallCtlEv, AddrEv { }

	public interface CallCtlTermEv : CallCtlEv, TermEv { }

	public interface CallCtlCallEv : CallCtlEv, CallEv
	{
		Address getCalledAddress();
		Address getCallingAddress();
		Terminal getCallingTerminal();
		Address getLastRedirectedAddress();
	}

	public interface CallCtlConnEv : CallCtlCallEv, ConnEv { }

	public interface CallCtlTermConnEv : CallCtlCallEv, TermConnEv { }

	public interface CallCtlAddrForwardEv : CallCtlAddrEv
	{
		public const int ID = 201;

		CallControlForwarding[] getForwarding();
	}

	public interface CallCtlConnAlertingEv : CallCtlConnEv { public const int ID = 203; }

	public interface CallCtlConnDialingEv : CallCtlConnEv
	{
		public const int ID = 204;

		string getDigits();
	}

	public interface CallCtlConnDisconnectedEv : CallCtlConnEv { public const int ID = 205; }
	public interface CallCtlConnEstablishedEv : CallCtlConnEv { public const int ID = 206; }
	public interface CallCtlConnFailedEv : CallCtlConnEv { public const int ID = 207; }
	public interface CallCtlConnInitiatedEv : CallCtlConnEv { public const int ID = 208; }
	public interface CallCtlConnNetworkAlertingEv : CallCtlConnEv { public const int ID = 209; }
	public interface CallCtlConnNetworkReachedEv : CallCtlConnEv { public const int ID = 210; }
	public interface CallCtlConnOfferedEv : CallCtlConnEv { public const int ID = 211; }
	public interface CallCtlConnQueuedEv : CallCtlConnEv { public const int ID = 212; }
	public interface CallCtlConnUnknownEv : CallCtlConnEv { public const int ID = 213; }
	public interface CallCtlTermConnBridgedEv : CallCtlTermConnEv { public const int ID = 214; }
	public interface CallCtlTermConnDroppedEv : CallCtlTermConnEv { public const int ID = 215; }
	public interface CallCtlTermConnHeldEv : CallCtlTermConnEv { public const int ID = 216; }
	public interface CallCtlTermConnInUseEv : CallCtlTermConnEv { public const int ID = 217; }
	public interface CallCtlTermConnRingingEv : CallCtlTermConnEv { public const int ID = 218; }
	public interface CallCtlTermConnTalkingEv : CallCtlTermConnEv { public const int ID = 219; }
	public interface CallCtlTermConnUnknownEv : CallCtlTermConnEv { public const int ID = 220; }
}
