// Stand-in for the JTAPI standard interfaces of package javax.telephony.capabilities: the
// capability objects of the core JTAPI objects, with the members the repo's capability classes
// provide.
namespace javax.telephony.capabilities
{
	public interface ProviderCapabilities
	{
		bool isObservable();
	}

	public interface AddressCapabilities
	{
		bool isObservable();
	}

	public interface TerminalCapabilities
	{
		bool isObservable();
	}

	public interface CallCapabilities
	{
		bool canConnect();
		bool isObservable();
	}

	public interface ConnectionCapabilities
	{
		bool canDisconnect();
	}

	public interface TerminalConnectionCapabilities
	{
		bool canAnswer();
	}
}
