// The README's example: a JTAPI application that gets the peer, opens a provider on a CTI
// manager, waits until it is in service, prints its terminals and addresses and shuts it down.
//   mono bin/java.exe JtapiExample SERVER LOGIN PASSWORD
using javax.telephony;
using javax.telephony.events;

public class JtapiExample : java.lang.Object, ProviderObserver
{
	private bool inService;
	private bool shutDown;

	public void providerChangedEvent(ProvEv[] events)
	{
		lock (this)
		{
			foreach (ProvEv ev in events)
			{
				java.lang.System.@out.println("Event: " + ev);
				inService |= ev is ProvInServiceEv;
				shutDown |= ev is ProvShutdownEv;
			}
			java.lang.Object.instancehelper_notifyAll(this);
		}
	}

	private void waitFor(System.Func<bool> condition, long millis)
	{
		lock (this)
		{
			long end = java.lang.System.currentTimeMillis() + millis;
			while (!condition() && java.lang.System.currentTimeMillis() < end)
			{
				java.lang.Object.instancehelper_wait(this, end - java.lang.System.currentTimeMillis());
			}
		}
	}

	public static void main(string[] args)
	{
		if (args.Length < 3)
		{
			java.lang.System.@out.println("Usage: JtapiExample SERVER LOGIN PASSWORD");
			return;
		}
		JtapiPeer peer = JtapiPeerFactory.getJtapiPeer(null);
		Provider provider = peer.getProvider(args[0] + ";login=" + args[1] + ";passwd=" + args[2]);
		JtapiExample app = new JtapiExample();
		provider.addObserver(app);
		app.waitFor(() => app.inService, 30000);
		java.lang.System.@out.println("Provider state: " + (provider.getState() == Provider.IN_SERVICE ? "IN_SERVICE" : "" + provider.getState()));
		foreach (Terminal terminal in provider.getTerminals())
		{
			java.lang.System.@out.println("Terminal: " + terminal.getName());
		}
		foreach (Address address in provider.getAddresses())
		{
			java.lang.System.@out.println("Address: " + address.getName());
		}
		provider.shutdown();
		app.waitFor(() => app.shutDown, 10000);
		java.lang.System.@out.println("Provider shut down");
	}
}
