// Stand-in for the JTAPI standard interfaces of package javax.telephony.events: the core event
// interfaces, with the members the repo's event classes provide and the ID each of their getID()
// returns.
namespace javax.telephony.events
{
	/// <summary>
	/// Unlike JTAPI's Ev, this stub declares none of the CAUSE_ or META_ constants, so code built
	/// against it cannot name a cause or meta code by constant.
	/// </summary>
	public interface Ev
	{
		int getID();
		int getCause();
		int getMetaCode();
		bool isNewMetaEvent();
		object getObserved();
	}

	public interface AddrEv : Ev
	{
		Address getAddress();
	}

	public interface CallEv : Ev
	{
		Call getCall();
	}

	public interface ConnEv : CallEv
	{
		Connection getConnection();
	}

	public interface ProvEv : Ev
	{
		Provider getProvider();
	}

	public interface TermEv : Ev
	{
		Terminal getTerminal();
	}

	public interface TermConnEv : CallEv
	{
		TerminalConnection getTerminalConnection();
	}

	public interface AddrObservationEndedEv : AddrEv { public const int ID = 100; }
	public interface CallActiveEv : CallEv { public const int ID = 101; }
	public interface CallInvalidEv : CallEv { public const int ID = 102; }
	public interface CallObservationEndedEv : CallEv { public const int ID = 103; }
	public interface ConnAlertingEv : ConnEv { public const int ID = 104; }
	public interface ConnConnectedEv : ConnEv { public const int ID = 105; }
	public interface ConnCreatedEv : ConnEv { public const int ID = 106; }
	public interface ConnDisconnectedEv : ConnEv { public const int ID = 107; }
	public interface ConnFailedEv : ConnEv { public const int ID = 108; }
	public interface ConnInProgressEv : ConnEv { public const int ID = 109; }
	public interface ConnUnknownEv : ConnEv { public const int ID = 110; }
	public interface ProvInServiceEv : ProvEv { public const int ID = 111; }
	public interface ProvObservationEndedEv : ProvEv { public const int ID = 112; }
	public interface ProvOutOfServiceEv : ProvEv { public const int ID = 113; }
	public interface ProvShutdownEv : ProvEv { public const int ID = 114; }
	public interface TermConnActiveEv : TermConnEv { public const int ID = 115; }
	public interface TermConnCreatedEv : TermConnEv { public const int ID = 116; }
	public interface TermConnDroppedEv : TermConnEv { public const int ID = 117; }
	public interface TermConnPassiveEv : TermConnEv { public const int ID = 118; }
	public interface TermConnRingingEv : TermConnEv { public const int ID = 119; }
	public interface TermConnUnknownEv : TermConnEv { public const int ID = 120; }
	public interface TermObservationEndedEv : TermEv { public const int ID = 121; }
}
