// Stand-in for the JTAPI standard interfaces of package javax.telephony (JTAPI 1.x, observer
// model): Provider, Address, Terminal, Call, Connection, TerminalConnection, their observers, the
// JTAPI exceptions, JtapiPeer and JtapiPeerFactory. Each interface holds the members the repo's
// implementing classes provide and its callers call; the state constants hold the values the
// implementing classes use.
using javax.telephony.capabilities;
using javax.telephony.events;

namespace javax.telephony
{
	public interface Provider
	{
		public const int IN_SERVICE = 0x10;
		public const int OUT_OF_SERVICE = 0x11;
		public const int SHUTDOWN = 0x12;

		int getState();
		string getName();
		Call[] getCalls();
		Address getAddress(string number);
		Address[] getAddresses();
		Terminal[] getTerminals();
		Terminal getTerminal(string name);
		void shutdown();
		Call createCall();
		void addObserver(ProviderObserver observer);
		ProviderObserver[] getObservers();
		void removeObserver(ProviderObserver observer);
		ProviderCapabilities getProviderCapabilities();
		CallCapabilities getCallCapabilities();
		AddressCapabilities getAddressCapabilities();
		TerminalCapabilities getTerminalCapabilities();
		ConnectionCapabilities getConnectionCapabilities();
		TerminalConnectionCapabilities getTerminalConnectionCapabilities();
		ProviderCapabilities getCapabilities();
		ProviderCapabilities getProviderCapabilities(Terminal terminal);
		CallCapabilities getCallCapabilities(Terminal terminal, Address address);
		ConnectionCapabilities getConnectionCapabilities(Terminal terminal, Address address);
		AddressCapabilities getAddressCapabilities(Terminal terminal);
		TerminalConnectionCapabilities getTerminalConnectionCapabilities(Terminal terminal);
		TerminalCapabilities getTerminalCapabilities(Terminal terminal);
	}

	public interface Address
	{
		string getName();
		Provider getProvider();
		Terminal[] getTerminals();
		Connection[] getConnections();
		void addObserver(AddressObserver observer);
		AddressObserver[] getObservers();
		void removeObserver(AddressObserver observer);
		void addCallObserver(CallObserver observer);
		CallObserver[] getCallObservers();
		void removeCallObserver(CallObserver observer);
		AddressCapabilities getCapabilities();
		AddressCapabilities getAddressCapabilities(Terminal terminal);
	}

	public interface Terminal
	{
		string getName();
		Provider getProvider();
		Address[] getAddresses();
		TerminalConnection[] getTerminalConnections();
		void addObserver(TerminalObserver observer);
		TerminalObserver[] getObservers();
		void removeObserver(TerminalObserver observer);
		void addCallObserver(CallObserver observer);
		CallObserver[] getCallObservers();
		void removeCallObserver(CallObserver observer);
		TerminalCapabilities getCapabilities();
		TerminalCapabilities getTerminalCapabilities(Terminal terminal, Address address);
	}

	public interface Call
	{
		public const int IDLE = 0x20;
		public const int ACTIVE = 0x21;
		public const int INVALID = 0x22;

		Connection[] getConnections();
		Provider getProvider();
		int getState();
		Connection[] connect(Terminal origterm, Address origaddr, string dialedDigits);
		void addObserver(CallObserver observer);
		CallObserver[] getObservers();
		void removeObserver(CallObserver observer);
		CallCapabilities getCapabilities(Terminal terminal, Address address);
		CallCapabilities getCallCapabilities(Terminal term, Address addr);
	}

	public interface Connection
	{
		public const int IDLE = 0x30;
		public const int INPROGRESS = 0x31;
		public const int ALERTING = 0x32;
		public const int CONNECTED = 0x33;
		public const int DISCONNECTED = 0x34;
		public const int FAILED = 0x35;
		public const int UNKNOWN = 0x36;

		int getState();
		Call getCall();
		Address getAddress();
		TerminalConnection[] getTerminalConnections();
		void disconnect();
		ConnectionCapabilities getCapabilities();
		ConnectionCapabilities getConnectionCapabilities(Terminal terminal, Address address);
	}

	public interface TerminalConnection
	{
		public const int IDLE = 0x40;
		public const int RINGING = 0x41;
		public const int PASSIVE = 0x42;
		public const int ACTIVE = 0x43;
		public const int DROPPED = 0x44;
		public const int UNKNOWN = 0x45;

		int getState();
		Terminal getTerminal();
		Connection getConnection();
		void answer();
		TerminalConnectionCapabilities getCapabilities();
		TerminalConnectionCapabilities getTerminalConnectionCapabilities(Terminal terminal, Address address);
	}

	public interface ProviderObserver
	{
		void providerChangedEvent(ProvEv[] eventList);
	}

	public interface AddressObserver
	{
		void addressChangedEvent(AddrEv[] eventList);
	}

	public interface TerminalObserver
	{
		void terminalChangedEvent(TermEv[] eventList);
	}

	public interface CallObserver
	{
		void callChangedEvent(CallEv[] eventList);
	}

	/// <summary>The peer a JtapiPeerFactory hands out (the repo's CalranexJtapiPeerImpl).</summary>
	public interface JtapiPeer
	{
		string getName();
		string[] getServices();
		Provider getProvider(string providerString);
	}

	public class JtapiPeerFactory : java.lang.Object
	{
		/// <summary>An instance of the class with this Java name (a null name means
		/// "DefaultJtapiPeer"); any failure to find, make or cast it gives
		/// JtapiPeerUnavailableException.</summary>
		public static JtapiPeer getJtapiPeer(string jtapiPeerName)
		{
			string name = jtapiPeerName ?? "DefaultJtapiPeer";
			try
			{
				return (JtapiPeer)java.lang.Class.forName(name).newInstance();
			}
			catch (global::System.Exception e)
			{
				throw new JtapiPeerUnavailableException("JtapiPeer: " + name + " could not be instantiated: " + java.lang.Throwable.instancehelper_toString(e));
			}
		}
	}

	public class JtapiPeerUnavailableException : java.lang.Exception
	{
		public JtapiPeerUnavailableException() { }
		public JtapiPeerUnavailableException(string s) : base(s) { }
	}

	public class InvalidArgumentException : java.lang.Exception
	{
		public InvalidArgumentException() { }
		public InvalidArgumentException(string s) : base(s) { }
	}

	public class MethodNotSupportedException : java.lang.Exception
	{
		public MethodNotSupportedException() { }
		public MethodNotSupportedException(string s) : base(s) { }
	}

	public class InvalidPartyException : java.lang.Exception
	{
		/// <summary>
		/// The type is dropped in this stub, unlike JTAPI's InvalidPartyException, which keeps it
		/// for getType.
		/// </summary>
		public InvalidPartyException(int type) { }
		public InvalidPartyException(int type, string s) : base(s) { }
	}

	public class PrivilegeViolationException : java.lang.Exception
	{
		/// <summary>
		/// The type is dropped here too, while JTAPI's PrivilegeViolationException keeps it for
		/// getType.
		/// </summary>
		public PrivilegeViolationException(int type) { }
		public PrivilegeViolationException(int type, string s) : base(s) { }
	}

	public class ResourceUnavailableException : java.lang.Exception
	{
		/// <summary>
		/// JTAPI's ResourceUnavailableException keeps the type for getType; this stub drops it.
		/// </summary>
		public ResourceUnavailableException(int type) { }
		public ResourceUnavailableException(int type, string s) : base(s) { }
	}

	public class InvalidStateException : java.lang.Exception
	{
		/// <summary>
		/// The object, its type and its state are all dropped here, with or without a message,
		/// whereas JTAPI's InvalidStateException keeps them for getObject, getObjectType and
		/// getState.
		/// </summary>
		public InvalidStateException(object obj, int objectType, int state)
		{
		}

		public InvalidStateException(object obj, int objectType, int state, string s) : base(s)
		{
		}
	}

	public class PlatformException : java.lang.RuntimeException
	{
		public PlatformException() { }
		public PlatformException(string s) : base(s) { }
	}

	public class ProviderUnavailableException : java.lang.RuntimeException
	{
		public ProviderUnavailableException() { }
		public ProviderUnavailableException(string s) : base(s) { }
		/// <summary>
		/// The cause is dropped in this stub, with or without a message, whereas JTAPI's
		/// ProviderUnavailableException keeps it.
		/// </summary>
		public ProviderUnavailableException(int cause) { }
		public ProviderUnavailableException(int cause, string s) : base(s) { }
	}
}
