// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcontrol: the call
// control extensions of Address, Call, Connection and TerminalConnection, their observers, and
// CallControlForwarding (the class the code constructs). Members are those the repo's
// implementing classes provide; the state constants hold the values those classes use.
namespace javax.telephony.callcontrol
{
	public interface CallControlAddress : Address
	{
		void setForwarding(CallControlForwarding[] instructions);
		CallControlForwarding[] getForwarding();
		void cancelForwarding();
		bool getDoNotDisturb();
		void setDoNotDisturb(bool enable);
		bool getMessageWaiting();
		void setMessageWaiting(bool enable);
	}

	public interface CallControlCall : Call
	{
		Address getCallingAddress();
		Terminal getCallingTerminal();
		Address getCalledAddress();
		Address getLastRedirectedAddress();
		Connection addParty(string newParty);
		void conference(Call otherCall);
		void transfer(Call otherCall);
		Connection transfer(string address);
		void setConferenceController(TerminalConnection termconn);
		TerminalConnection getConferenceController();
		void setTransferController(TerminalConnection termconn);
		TerminalConnection getTransferController();
		void setConferenceEnable(bool enable);
		bool getConferenceEnable();
		void setTransferEnable(bool enable);
		bool getTransferEnable();
		Connection[] consult(TerminalConnection termconn, string address);
		Connection consult(TerminalConnection termconn);
		// The repo's CallImpl returns the Connection here.
		Connection offHook(Address origaddress, Terminal origterminal);
		void drop();
	}

	public interface CallControlConnection : Connection
	{
		new public const int IDLE = 0x50;
		public const int OFFERED = 0x51;
		public const int QUEUED = 0x52;
		new public const int ALERTING = 0x53;
		public const int INITIATED = 0x54;
		public const int DIALING = 0x55;
		public const int NETWORK_REACHED = 0x56;
		public const int NETWORK_ALERTING = 0x57;
		public const int ESTABLISHED = 0x58;
		new public const int DISCONNECTED = 0x59;
		new public const int FAILED = 0x5A;
		new public const int UNKNOWN = 0x5B;

		int getCallControlState();
		void accept();
		void reject();
		Connection redirect(string destinationAddress);
		void addToAddress(string additionalAddress);
		Connection park(string destinationAddress);
	}

	public interface CallControlTerminalConnection : TerminalConnection
	{
		new public const int IDLE = 0x60;
		new public const int RINGING = 0x61;
		public const int TALKING = 0x62;
		public const int HELD = 0x63;
		public const int BRIDGED = 0x64;
		public const int INUSE = 0x65;
		new public const int DROPPED = 0x66;
		new public const int UNKNOWN = 0x67;

		int getCallControlState();
		void hold();
		void unhold();
		void join();
		void leave();
	}

	public interface CallControlAddressObserver : AddressObserver { }
	public interface CallControlCallObserver : CallObserver { }
	public interface CallControlTerminalObserver : TerminalObserver { }

	/// <summary>One forwarding instruction of an address: where to, and of which type (the code
	/// builds and accepts only type 1, forward all calls).</summary>
	public class CallControlForwarding : java.lang.Object
	{
		public const int FORWARD_UNCONDITIONALLY = 1;

		private readonly string destinationAddress;
		private readonly int type;

		public CallControlForwarding(string destAddress, int type)
		{
			destinationAddress = destAddress;
			this.type = type;
		}

		public string getDestinationAddress() => destinationAddress;
		public int getType() => type;
	}
}
