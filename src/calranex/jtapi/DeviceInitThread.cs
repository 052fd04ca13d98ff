/*
 * Runs on its own thread to fill a provider with terminals built from the devices its CCN provider
 * enumerates. It then hands stored login names to those terminals, announces registered terminals
 * to observers, and sets the provider to state 16. Devices are read first so that the second pass,
 * over the capabilities table, can find the terminals just made. If enumeration throws, the error
 * is traced and the thread stops before the table is cleared or the state changes.
 */
using com.calranex.cti.client;
namespace com.calranex.jtapi {
	internal sealed class DeviceInitThread : java.lang.Thread {
		/// <summary>
		/// Set false by the constructor and passed unchanged to each new terminal and to
		/// addTerminal.
		/// </summary>
		internal bool CTQF;
		
		private ProviderImpl provider;
		
		/// <summary>
		/// Used only as the last argument of the non-null check on each device; all real work goes
		/// through provider.
		/// </summary>
		internal ProviderImpl EnumerateDevices;
		
		public static void cwa() {
		}
		
		internal DeviceInitThread(ProviderImpl providerimpl, ProviderImpl providerimpl1) {
		    provider = providerimpl;
		    CTQF = false;
		    EnumerateDevices = providerimpl1;
		}
		
		public override void run() {
		    java.util.Enumeration enumeration;
		    try
		    {
		        enumeration = ProviderImpl.accessCcnProvider(provider).EnumerateDevices();
		    }
		    catch (CCNException ccnexception)
		    {
		        provider.traceModule.miscTrace(new java.lang.StringBuffer().append("Caught exception enumerating devices").append((object)ccnexception).toString());
		        return;
		    }
		    string s;
		    TerminalImpl terminalimpl;
		    while (enumeration.hasMoreElements())
		    {
		        ICCNDevice device = (ICCNDevice)enumeration.nextElement();
		        Assert.postCondition(this, device != null, "device != null", EnumerateDevices);
		        s = device.getName();
		        terminalimpl = provider.findTerminal(s);
		        // A device whose name already has a terminal is skipped, so repeated names add
		        // nothing.
		        if (terminalimpl == null)
		        {
		            // For example, a new device of type 73 becomes a RouteTerminalImpl, while one
		            // of type 503 becomes a RemoteTerminalImpl only when its protocol is 3.
		            switch (device.getType())
		            {
		            case 72:
		                provider.addTerminal(s, new MediaTerminalImpl(provider, s, true, CTQF), CTQF, 0);
		                break;
		            case 73:
		                provider.addTerminal(s, new RouteTerminalImpl(provider, s, true, CTQF), CTQF, 0);
		                break;
		            case 635:
		                provider.addTerminal(s, new RemoteTerminalImpl(provider, s, true, CTQF), CTQF, 0);
		                break;
		            case 503:
		                if (device.getProtocol() == 3)
		                {
		                    provider.addTerminal(s, new RemoteTerminalImpl(provider, s, true, CTQF), CTQF, 0);
		                }
		                else
		                {
		                    provider.addTerminal(s, new TerminalImpl(provider, s, true, CTQF, 0), CTQF, 0);
		                }
		                break;
		            default:
		                provider.addTerminal(s, new TerminalImpl(provider, s, true, CTQF, 0), CTQF, 0);
		                break;
		            }
		        }
		    }
		    // Each key names a terminal and maps to its login username; keys with no matching
		    // terminal are ignored.
		    java.util.Enumeration enumeration1 = ProviderImpl.accessCapabilitiesTable(provider).keys();
		    while (enumeration1.hasMoreElements())
		    {
		        s = (string)enumeration1.nextElement();
		        terminalimpl = provider.findTerminal(s);
		        if (terminalimpl != null)
		        {
		            terminalimpl.setEMLoginUsername((string)ProviderImpl.accessCapabilitiesTable(provider).@get(s));
		            // Observers hear of the terminal only if the provider's device-registered flag
		            // is set and the terminal is not restricted.
		            if (ProviderImpl.accessDeviceRegisteredFlag(provider) && !terminalimpl.isRestricted())
		            {
		                javax.telephony.ProviderObserver[] observers = provider.getObservers();
		                for (int j = 0; j < observers.Length; j++)
		                {
		                    ObserverProxy observerProxy = provider.getExistingObserverProxy((object)observers[j]);
		                    ProviderImpl providerimpl1 = provider;
		                    CalranexProvTerminalRegisteredEvImpl.cqp();
		                    ProviderImpl.accessSendEvent(providerimpl1, (ProvEvImpl)new CalranexProvTerminalRegisteredEvImpl(provider, 1235, terminalimpl), observerProxy, false);
		                }
		            }
		        }
		    }
		    // The table is emptied once every entry has been visited, including entries that had
		    // no terminal.
		    ProviderImpl.accessCapabilitiesTable(provider).clear();
		    // Value 16 is the one ProvEvImpl.I maps to ProvInServiceEvImpl.
		    ProviderImpl.accessSetState(provider, 16);
		    if (provider.traceModule.miscTraceEnabled())
		    {
		        provider.traceModule.miscTrace(new java.lang.StringBuffer().append("Provider ").append(ProviderImpl.accessSystemName(provider)).append(" initialized ").append(ProviderImpl.accessMediaDevices(provider).size() + ProviderImpl.accessExtXMediaDevices(provider).size() + ProviderImpl.accessRemoteDevices(provider).size()).append(" devices (RegularTerminals:").append(ProviderImpl.accessMediaDevices(provider).size()).append(", MediaTerminals:").append(ProviderImpl.accessExtXMediaDevices(provider).size()).append(", RemoteTerminals:").append(ProviderImpl.accessRemoteDevices(provider).size()).append(").").toString());
		    }
		}
	}
}
