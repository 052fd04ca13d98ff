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
	    // Returns the list of RDs including active and inactive ones.
	    //
	    public CalranexRemoteDestinationInfo[] getAllRemoteDestinations()
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: getAllRemoteDestinations() ");
		}

		jtapi.assertValidState();

		// Each call asks the terminal again; no earlier result is reused. The cached array is
		// replaced on every call.
		CCNRemoteDestinationInfo[] ccnRemoteDestinations = ccnTerminal.getAllRemoteDestinations();
		if ((ccnRemoteDestinations != null) && (ccnRemoteDestinations.Length > 0))
		{
		    // The result array is sized to the terminal's list, so entry i mirrors
		    // ccnRemoteDestinations[i] in the same order.
		    this.remoteDestinations = new CalranexRemoteDestinationInfoImpl[ccnRemoteDestinations.Length];
		    if (jtapi.miscDebugTraceEnabled())
		    {
		    jtapi.miscDebugTrace("getAllRemoteDestinations(): "
			+ this + " has " + ccnRemoteDestinations.Length
			+ " RD(s)");
		    }
		    for (int i = 0; i < ccnRemoteDestinations.Length; i++)
		    {
			remoteDestinations[i] = new CalranexRemoteDestinationInfoImpl(
			    ccnRemoteDestinations[i].getRemoteDestinationName(),
			    ccnRemoteDestinations[i].getRemoteDestinationNumber(),
			    ccnRemoteDestinations[i].getIsActiveRD());

			if (jtapi.miscDebugTraceEnabled())
			{
			jtapi.miscDebugTrace("getAllRemoteDestinations(): remoteDestinations[" + i
			    + "]: Name=" + remoteDestinations[i].getRemoteDestinationName()
			    + ", Number=" + remoteDestinations[i].getRemoteDestinationNumber()
			    + ", isActiveRD=" + remoteDestinations[i].getIsActiveRD());
			}
		    }
		}
		else
		{
		    // A null or empty list from the terminal both give null here, so callers get null and
		    // never an empty array when there are no RDs.
		    this.remoteDestinations = null;
		}

		if (jtapi.miscDebugTraceEnabled() && (remoteDestinations == null))
		{
		    jtapi.miscDebugTrace(this + " getAllRemoteDestinations(): No Remote Destination");
		}

		// The cached array itself is returned, so a caller holding it sees the contents the array
		// had when it was returned; the next call builds a new array and leaves this one as it
		// was.
		return((CalranexRemoteDestinationInfo[])remoteDestinations); 
	    }

	    private CalranexRemoteDestinationInfoImpl[] remoteDestinations = null;


	    // Returns the list of active RDs.
	    //
	    public CalranexRemoteDestinationInfo[] getActiveRemoteDestinations()  
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: getActiveRemoteDestinations() ");
		}

		jtapi.assertValidState();

		// Same rules as getAllRemoteDestinations, using its own cached array: null when the
		// terminal reports no active RD, otherwise one entry per active RD in the terminal's
		// order.
		CCNRemoteDestinationInfo[] ccnRemoteDestinations = ccnTerminal.getActiveRemoteDestinations();
		if ((ccnRemoteDestinations != null) && (ccnRemoteDestinations.Length > 0))
		{
		    this.activeRemoteDestinations = new CalranexRemoteDestinationInfoImpl[ccnRemoteDestinations.Length];
		    if (jtapi.miscDebugTraceEnabled())
		    {
		    jtapi.miscDebugTrace("getActiveRemoteDestinations(): "
			+ this + " has " + ccnRemoteDestinations.Length
			+ " Active RD(s)");
		    }
		    for (int i = 0; i < ccnRemoteDestinations.Length; i++)
		    {
			activeRemoteDestinations[i] = new CalranexRemoteDestinationInfoImpl(
			    ccnRemoteDestinations[i].getRemoteDestinationName(),
			    ccnRemoteDestinations[i].getRemoteDestinationNumber(),
			    ccnRemoteDestinations[i].getIsActiveRD());
			    
			if (jtapi.miscDebugTraceEnabled())
			{
			jtapi.miscDebugTrace("getActiveRemoteDestinations(): activeRemoteDestinations[" + i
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

		if (jtapi.miscDebugTraceEnabled() && (activeRemoteDestinations == null))
		{
		    jtapi.miscDebugTrace(this + " getActiveRemoteDestinations(): No Active Remote Destination");
		}

		return((CalranexRemoteDestinationInfo[])activeRemoteDestinations);
	    }

	    private CalranexRemoteDestinationInfoImpl[] activeRemoteDestinations = null;


	    // Marks the given RD as active or inactive.
	    //
	    public void setActiveRemoteDestination(string rdNumber, bool isActive)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: setActiveRemoteDestination(" + rdNumber + "," + isActive + ") ");
		}

		jtapi.assertValidState();

		// Only null is rejected; an empty number is passed on to the terminal. The call still goes
		// ahead when handleException returns instead of throwing.
		if (rdNumber == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (setActiveRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.setActiveRemoteDestination(rdNumber, isActive);
		}
		catch (CCNException ccnEx)
		{
		    // The HResult both picks the description text and is kept as the platform exception's
		    // error code.
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Adds a new RD to this terminal.
	    //
	    public void addRemoteDestination(string rdNumber, string rdName, bool isActive)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: addRemoteDestination(" + rdNumber + "," + rdName + "," + isActive + ") ");
		}

		jtapi.assertValidState();

		// Both number and name must be non-null; one null check covers both, so the message
		// doesn't say which one failed.
		if (rdNumber == null || rdName == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (addRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.addRemoteDestination(rdNumber, rdName, isActive);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Removes the given RD from this terminal.
	    //
	    public void removeRemoteDestination(string rdNumber)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: removeRemoteDestination(" + rdNumber + ") ");
		}

		jtapi.assertValidState();

		if (rdNumber == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (removeRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.removeRemoteDestination(rdNumber);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Removes all RDs from this terminal.
	    //
	    public void removeAllRemoteDestinations()
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: removeAllRemoteDestinations() ");
		}

		// No argument check is needed here because every RD of this terminal is removed.
		jtapi.assertValidState();

		try
		{
		    ccnTerminal.removeAllRemoteDestinations();
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes the name of the given RD.
	    //
	    public void updateRemoteDestinationName(string rdNumber, string newName)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: updateRemoteDestinationName(" + rdNumber + "," + newName + ") ");
		}

		jtapi.assertValidState();

		if (rdNumber == null || newName == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (updateRemoteDestinationName parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.updateRemoteDestinationName(rdNumber, newName);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes the number of the given RD.
	    //
	    public void updateRemoteDestinationNumber(string oldNumber, string newNumber)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: updateRemoteDestinationNumber(" + oldNumber + "," + newNumber + ") ");
		}

		jtapi.assertValidState();

		// oldNumber identifies the RD and newNumber replaces it, so both are needed.
		if (oldNumber == null || newNumber == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number (updateRemoteDestinationNumber parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.updateRemoteDestinationNumber(oldNumber, newNumber);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    // Changes number, name and active state of the given RD.
	    //
	    public void updateRemoteDestination(string oldNumber, string newNumber, string newName, bool isActive)
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: updateRemoteDestination(" + oldNumber + "," + newNumber + "," + newName + "," + isActive + ") ");
		}

		jtapi.assertValidState();

		if (oldNumber == null || newNumber == null || newName == null)
		{
		    jtapi.getExHandler().handleException(this, new InvalidArgumentExceptionImpl(
			this + " Invalid Remote Destination Number/Name (updateRemoteDestination parameter). ", -1932787630));
		}

		try
		{
		    ccnTerminal.updateRemoteDestination(oldNumber, newNumber, newName, isActive);
		}
		catch (CCNException ccnEx)
		{
		    int hResult = ccnEx.getHResult();
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hResult), hResult));
		}
		catch (Exception ex)
		{
		    jtapi.getExHandler().handleException(this, new PlatformExceptionImpl(" Caught Exception other than CCNException: " + ex));
		}
	    }


	    public bool isRegisteredByThisApp()
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    // The terminal is asked twice, once for the trace and once for the result, so the
		    // traced value and the returned one can differ.
		    jtapi.traceRequest("[" + this + "]Request: isRegisteredByThisApp() = " + ccnTerminal.isRegisteredExtendByThisApp());
		}
		return ccnTerminal.isRegisteredExtendByThisApp();
	    }


	    public int getRegistrationType()
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: getRegistrationType() = " + ccnTerminal.getRegistrationType());
		}
		return ccnTerminal.getRegistrationType();
	    }


	    /// <summary>
	    /// Unlike isRegisteredByThisApp and getRegistrationType, this checks the provider state,
	    /// but only after the trace has already called the terminal.
	    /// </summary>
	    public bool isMyAppLastToSetActiveRD()
	    {
		if (jtapi.jtapiDebugTraceEnabled())
		{
		    jtapi.traceRequest("[" + this + "]Request: isMyAppLastToSetActiveRD() = " + ccnTerminal.isMyAppLastToSetActiveRD());
		}

		jtapi.assertValidState();

		return ccnTerminal.isMyAppLastToSetActiveRD();
	    }


	    // Called when the device registration of this remote terminal failed.
	    // Reports the failure to the observers and restarts the remote
	    // destination in a new thread.
	    public sealed override void DeviceRegistrationFailed(int reason)
	    {
		// Only a terminal of type 503 that this JTAPI had registered is handled; any other failure
		// is ignored here.
		if (ccnTerminal.getType() == 503
		    && registeredExtendByThisJtapi)
		{      
		    if (jtapi.jtapiImplDebugTraceEnabled())
		    {
		    jtapi.jtapiImplDebugTrace(jtapi + " RemoteTerminal \"" + terminalId + "\" DeviceRegistrationFailed: reason=" + reason
		          + ", device type=" + ccnTerminal.getType() 
		          + ", protocol=" + ccnTerminal.getProtocol()
		          + ", isRegistered=" + ccnTerminal.isRegistered()
		          + ", isRegisteredExtendByThisApp=" + ccnTerminal.isRegisteredExtendByThisApp()
		          + ", isRegisteredExtendByThisJtapi=" + registeredExtendByThisJtapi);
		    }

		    // The flag is cleared before the event and the restart, so a second failure report for
		    // the same registration does nothing.
		    registeredExtendByThisJtapi = false;
		    
		    // Report the failure
		    //
		    ArrayList vectorLight = new ArrayList();
		    CalranexTermRegistrationFailedEvImpl ctrfei = new CalranexTermRegistrationFailedEvImpl(this, reason );
		    // The observer events are built before the event goes into the set that is sent.
		    ctrfei.generateInternalObserverEvents();
		    vectorLight.addElement(ctrfei);
		    JtapiTerminalEventSet jtes = new JtapiTerminalEventSet(vectorLight.elements());
		    sendEvent(jtes );

		    // The restart runs in a new thread.
		    //
		    RestartRDThread.reset();
		    RestartRDThread restartRDThread = new RestartRDThread(this, terminalId);
		    restartRDThread.start();
		}
		return;
	    }
	}
}
