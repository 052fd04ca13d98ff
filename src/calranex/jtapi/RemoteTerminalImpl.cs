/*
 * Manages the remote destinations of one terminal and reports registration failures for it. Each
 * public method writes a request trace when JTAPI tracing is on, usually checks the provider
 * state, and then calls the terminal's device object. The two getters rebuild a cached array from
 * the device's CCNRemoteDestinationInfo results on every call, and return null rather than an
 * empty array when there is nothing to list. The mutating methods pass every failure to the
 * provider's exception handler as a PlatformExceptionImpl instead of throwing it themselves.
 * DeviceRegistrationFailed is the one callback: when its guard holds, it dispatches a
 * registration-failed event and starts an OpenRequestThread.
 */
using System;

namespace com.calranex.jtapi
{
	using com.calranex.jtapi.extensions;
	using InvalidArgumentException = javax.telephony.InvalidArgumentException;
	using InvalidStateException = javax.telephony.InvalidStateException;
	using MethodNotSupportedException = javax.telephony.MethodNotSupportedException;
	using CCNException = com.calranex.cti.client.CCNException;
	using CCNRemoteDestinationInfo = com.calranex.cti.client.CCNRemoteDestinationInfo;
	using ArrayList = com.calranex.cti.util.ArrayList;


    ////////////////////////////////////////////////////////////////
    // Calranex Remote Destination extension methods
    ////////////////////////////////////////////////////////////////
    public class RemoteTerminalImpl : TerminalImpl, CalranexRemoteTerminal
	{
	    /// <summary>
	    /// Hands the provider, name, domain flag and notify flag on to TerminalImpl, with a fixed 0
	    /// as the final argument.
	    /// </summary>
	    internal RemoteTerminalImpl(ProviderImpl provider, string name, bool inProviderDomain, bool notify)
		: base(provider, name, inProviderDomain, notify, 0)
	    {
	    }

	    // Returns the list of RDs including active and inactive ones.
	    //
	    public CalranexRemoteDestinationInfo[] getAllRemoteDestinations()
	    {
		// The trace string is built only inside this check, so the concatenation costs nothing
		// when JTAPI tracing is off.
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: getAllRemoteDestinations() ");
		}

		// The provider state check comes before the device is queried or the cached field is
		// touched.
		provider.assertValidState();

		CCNRemoteDestinationInfo[] ccnRemoteDestinations = device.getAllRemoteDestinations();
		// A null result and a zero-length result from the device are handled the same way: the
		// field and the return value both become null. For example, three device entries produce a
		// new array of length 3, and zero entries produce null.
		if ((ccnRemoteDestinations != null) && (ccnRemoteDestinations.Length > 0))
		{
		    // A fresh array is allocated on every call, so an array returned by an earlier call is
		    // not overwritten by a later one.
		    this.remoteDestinations = new CalranexRemoteDestinationInfoImpl[ccnRemoteDestinations.Length];
		    if (provider.miscDebugTraceEnabled())
		    {
		    provider.miscDebugTrace("getAllRemoteDestinations(): "
			+ this + " has " + ccnRemoteDestinations.Length
			+ " RD(s)");
		    }
		    for (int i = 0; i < ccnRemoteDestinations.Length; i++)
		    {
			// Name, number and active flag are copied as the device reports them, so this list can
			// hold both active and inactive entries.
			remoteDestinations[i] = new CalranexRemoteDestinationInfoImpl(
			    ccnRemoteDestinations[i].getRemoteDestinationName(),
			    ccnRemoteDestinations[i].getRemoteDestinationNumber(),
			    ccnRemoteDestinations[i].getIsActiveRD());

			if (provider.miscDebugTraceEnabled())
			{
			provider.miscDebugTrace("getAllRemoteDestinations(): remoteDestinations[" + i
			    + "]: Name=" + remoteDestinations[i].getRemoteDestinationName()
			    + ", Number=" + remoteDestinations[i].getRemoteDestinationNumber()
			    + ", isActiveRD=" + remoteDestinations[i].getIsActiveRD());
			}
		    }
		}
		else
		{
		    this.remoteDestinations = null;
		}

		// This trace covers both the null and the empty device result, because both leave the
		// field null.
		if (provider.miscDebugTraceEnabled() && (remoteDestinations == null))
		{
		    provider.miscDebugTrace(this + " getAllRemoteDestinations(): No Remote Destination");
		}

		// The caller receives the cached array itself, not a copy, cast to the interface element
		// type through array covariance.
		return((CalranexRemoteDestinationInfo[])remoteDestinations); 
	    }

	    /// <summary>
	    /// Holds the result of the last getAllRemoteDestinations call. It is null before the first
	    /// call and whenever the device reported no entries.
	    /// </summary>
	    private CalranexRemoteDestinationInfoImpl[] remoteDestinations = null;


	    // Returns the list of active RDs.
	    //
	    public CalranexRemoteDestinationInfo[] getActiveRemoteDestinations()  
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: getActiveRemoteDestinations() ");
		}

		provider.assertValidState();

		// Which entries count as active is decided by the device; this method does no filtering of
		// its own.
		CCNRemoteDestinationInfo[] ccnRemoteDestinations = device.getActiveRemoteDestinations();
		if ((ccnRemoteDestinations != null) && (ccnRemoteDestinations.Length > 0))
		{
		    // Same pattern as getAllRemoteDestinations, but writing a separate cache, so the two
		    // lists never share an array.
		    this.activeRemoteDestinations = new CalranexRemoteDestinationInfoImpl[ccnRemoteDestinations.Length];
		    if (provider.miscDebugTraceEnabled())
		    {
		    provider.miscDebugTrace("getActiveRemoteDestinations(): "
			+ this + " has " + ccnRemoteDestinations.Length
			+ " Active RD(s)");
		    }
		    for (int i = 0; i < ccnRemoteDestinations.Length; i++)
		    {
			activeRemoteDestinations[i] = new CalranexRemoteDestinationInfoImpl(
			    ccnRemoteDestinations[i].getRemoteDestinationName(),
			    ccnRemoteDestinations[i].getRemoteDestinationNumber(),
			    ccnRemoteDestinations[i].getIsActiveRD());
			    
			if (provider.miscDebugTraceEnabled())
			{
			provider.miscDebugTrace("getActiveRemoteDestinations(): activeRemoteDestinations[" + i
			    + "]: Name=" + activeRemoteDestinations[i].getRemoteDestinationName()
			    + ", Number=" + activeRemoteDestinations[i].getRemoteDestinationNumber()
			    + ", isActiveRD=" + activeRemoteDestinations[i].getIsActiveRD());
			}
		    }
		}
		else
		{
		    this.activeRemoteDestinations = null;
		}

		if (provider.miscDebugTraceEnabled() && (activeRemoteDestinations == null))
		{
		    provider.miscDebugTrace(this + " getActiveRemoteDestinations(): No Active Remote Destination");
		}

		// A null return means the device reported no active entries; it is never a zero-length
		// array.
		return((CalranexRemoteDestinationInfo[])activeRemoteDestinations);
	    }

	    /// <summary>
	    /// Holds the result of the last getActiveRemoteDestinations call, and is null when there
	    /// were none.
	    /// </summary>
	    private CalranexRemoteDestinationInfoImpl[] activeRemoteDestinations = null;


	    // Marks the given RD as active or inactive.
	    //
	    public void setActiveRemoteDestination(string rdNumber, bool isActive)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: setActiveRemoteDestination(" + rdNumber + "," + isActive + ") ");
		}

		provider.assertValidState();

		// Only null is rejected; an empty number is passed on to the terminal. The call still goes
		// ahead when handle returns instead of throwing.
		if (rdNumber == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (setActiveRemoteDestination parameter). ", -1932787630));
		}

		// A CCNException is turned into a PlatformExceptionImpl carrying its HResult; any other
		// exception is wrapped with only its text.
		try
		{
		    device.setActiveRemoteDestination(rdNumber, isActive);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    // The HResult is used twice, decoded into the message text by JTAPIDecoder and kept as
		    // the numeric code.
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    // This catch-all also sees non-CCN exceptions thrown by the device call, so nothing
		    // leaves the method except through the handler.
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Adds a new RD to this terminal.
	    //
	    public void addRemoteDestination(string rdNumber, string rdName, bool isActive)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: addRemoteDestination(" + rdNumber + "," + rdName + "," + isActive + ") ");
		}

		provider.assertValidState();

		// Both the number and the name must be non-null; empty strings are not rejected here.
		if (rdNumber == null || rdName == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (addRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    device.addRemoteDestination(rdNumber, rdName, isActive);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Removes the given RD from this terminal.
	    //
	    public void removeRemoteDestination(string rdNumber)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: removeRemoteDestination(" + rdNumber + ") ");
		}

		provider.assertValidState();

		// As with the other mutators, only null is rejected, and the device call follows whatever
		// the handler does.
		if (rdNumber == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (removeRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    device.removeRemoteDestination(rdNumber);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Removes all RDs from this terminal.
	    //
	    public void removeAllRemoteDestinations()
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: removeAllRemoteDestinations() ");
		}

		provider.assertValidState();

		// This method takes no argument, so it goes straight from the state check to the device
		// call.
		try
		{
		    device.removeAllRemoteDestinations();
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes the name of the given RD.
	    //
	    public void updateRemoteDestinationName(string rdNumber, string newName)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: updateRemoteDestinationName(" + rdNumber + "," + newName + ") ");
		}

		provider.assertValidState();

		// The number identifies the entry and newName replaces its name; either one being null
		// triggers the handler.
		if (rdNumber == null || newName == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (updateRemoteDestinationName parameter). ", -1932787630));
		}

		try
		{
		    device.updateRemoteDestinationName(rdNumber, newName);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes the number of the given RD.
	    //
	    public void updateRemoteDestinationNumber(string oldNumber, string newNumber)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: updateRemoteDestinationNumber(" + oldNumber + "," + newNumber + ") ");
		}

		provider.assertValidState();

		// oldNumber selects the entry and newNumber replaces it; both are checked only for null.
		if (oldNumber == null || newNumber == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (updateRemoteDestinationNumber parameter). ", -1932787630));
		}

		try
		{
		    device.updateRemoteDestinationNumber(oldNumber, newNumber);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes number, name and active state of the given RD.
	    //
	    public void updateRemoteDestination(string oldNumber, string newNumber, string newName, bool isActive)
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: updateRemoteDestination(" + oldNumber + "," + newNumber + "," + newName + "," + isActive + ") ");
		}

		provider.assertValidState();

		// All three strings must be non-null; isActive is a value type and needs no check.
		if (oldNumber == null || newNumber == null || newName == null)
		{
		    provider.getExHandler().handle(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (updateRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    device.updateRemoteDestination(oldNumber, newNumber, newName, isActive);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    provider.getExHandler().handle(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    /// <summary>
	    /// Unlike most methods here, this one makes no provider state check. With tracing on, the
	    /// device is asked twice, so the traced value and the returned value come from separate
	    /// calls.
	    /// </summary>
	    public bool isRegisteredByThisApp()
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: isRegisteredByThisApp() = " + device.isRegisteredExtendByThisApp());
		}
		return device.isRegisteredExtendByThisApp();
	    }


	    /// <summary>
	    /// Same double query as isRegisteredByThisApp when tracing is on, also with no provider
	    /// state check.
	    /// </summary>
	    public int getRegistrationType()
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: getRegistrationType() = " + device.getRegistrationType());
		}
		return device.getRegistrationType();
	    }


	    public bool isMyAppLastToSetActiveRD()
	    {
		if (provider.jtapiDebugTraceEnabled())
		{
		    provider.traceRequest("[" + this + "]Request: isMyAppLastToSetActiveRD() = " + device.isMyAppLastToSetActiveRD());
		}

		// Unlike the two registration queries above, this one checks provider state, and it does
		// so after the trace has been written.
		provider.assertValidState();

		return device.isMyAppLastToSetActiveRD();
	    }


	    // Called when the device registration of this remote terminal failed.
	    // Reports the failure to the observers and restarts the remote
	    // destination in a new thread.
	    public sealed override void DeviceRegistrationFailed(int reason)
	    {
		// The method acts only when the device type is 503 and this JTAPI instance had registered
		// the terminal; any other case returns without reporting anything.
		if (device.getType() == 503
		    && registeredExtendByThisJtapi)
		{      
		    if (provider.jtapiImplDebugTraceEnabled())
		    {
		    provider.jtapiImplDebugTrace(provider + " RemoteTerminal \"" + name + "\" DeviceRegistrationFailed: reason=" + reason
		          + ", device type=" + device.getType() 
		          + ", protocol=" + device.getProtocol()
		          + ", isRegistered=" + device.isRegistered()
		          + ", isRegisteredExtendByThisApp=" + device.isRegisteredExtendByThisApp()
		          + ", isRegisteredExtendByThisJtapi=" + registeredExtendByThisJtapi);
		    }

		    // The flag is cleared before the event and the restart, so a repeated failure callback
		    // fails the guard above and does not start a second restart.
		    registeredExtendByThisJtapi = false;
		    
		    // Report the failure
		    //
		    ArrayList vectorLight = new ArrayList();
		    // The event carries this terminal and the reason code it received unchanged.
		    CalranexTermRegistrationFailedEvImpl ctrfei = new CalranexTermRegistrationFailedEvImpl(this, reason );
		    // The event is marked as starting a new meta event before it is wrapped in a
		    // one-element list, packed into a JtapiTerminalEventSet and dispatched to observers.
		    ctrfei.markNewMetaEvent();
		    vectorLight.addElement(ctrfei);
		    JtapiTerminalEventSet jtes = new JtapiTerminalEventSet(vectorLight.elements());
		    dispatchEvent(jtes );

		    // The restart runs in a new thread.
		    //
		    OpenRequestThread.cyl();
		    // The restart thread is given this terminal and its name, and is started only after
		    // the failure event has been dispatched.
		    OpenRequestThread restartRDThread = new OpenRequestThread(this, name);
		    restartRDThread.start();
		}
		return;
	    }
	}
}
