/*
 * Wraps one CTI device as a JTAPI terminal: the constructor fetches the device from the provider,
 * makes itself the device's observer and creates a provider address for each of the device's
 * lines. Adding terminal or call observers opens the device and the lines those observers need.
 * Removing observers closes whatever is no longer used and switches the event filter flag between
 * the two observer kinds. Device callbacks become one-event sets queued to the terminal observer
 * proxies. Request methods check service state, call the device and pass failures to the
 * provider's exception handler, and blocking requests wait on condition fields that the matching
 * callbacks set.
 */
using System.Runtime.CompilerServices;
using com.calranex.cti.util;
using IKVM.Runtime;

namespace com.calranex.jtapi
{
    /// <summary>
    /// Implements both the JTAPI Terminal contract and the device-event callback interface, so the
    /// object applications hold is also the one the device reports to. Type checks of this against
    /// route, media and remote terminal interfaces let those variants share the code while some
    /// requests turn them away.
    /// </summary>
    public class TerminalImpl : ObjectContainerImpl, com.calranex.jtapi.extensions.CalranexTerminal, javax.telephony.Terminal, com.calranex.jtapi.extensions.CalranexObjectContainer, com.calranex.cti.client.ICCNDeviceEvents, CallObservable
    {
        /// <summary>
        /// Device this terminal wraps. Only the constructor's provider-domain branch sets it, so
        /// for a terminal outside the domain it stays null. isRestricted, getType and getTypeName
        /// test for null; the other members expect the device to be set.
        /// </summary>
        internal com.calranex.cti.client.ICCNDevice device;

        internal ProviderImpl provider;

        /// <summary>
        /// Device name; it is used to fetch the device from the provider, as the terminal's JTAPI
        /// name and by toString.
        /// </summary>
        internal string name;

        /// <summary>
        /// Addresses that this terminal's lines map to. addAddress, removeAddress and the scans
        /// that look for observers, or that open and close lines, lock on this list while using it.
        /// </summary>
        internal com.calranex.cti.util.ArrayList addresses;

        /// <summary>
        /// Terminal connections currently on this terminal. The list is changed under a lock on
        /// itself and read through getTerminalConnections, which hands out an array copy.
        /// </summary>
        internal com.calranex.cti.util.ArrayList terminalConnections;

        /// <summary>
        /// Last RTP reception settings: StartReception replaces them and StopReception clears them.
        /// getRTPInputProperties throws while this is null.
        /// </summary>
        internal RTPInputProperties rtpInputProperties;

        /// <summary>
        /// Last RTP transmission settings: StartTransmission replaces them and StopTransmission
        /// clears them. getRTPOutputProperties throws while this is null.
        /// </summary>
        internal RTPOutputProperties rtpOutputProperties;

        /// <summary>
        /// Call observers registered on this terminal, kept in step with callObserverProxies.
        /// addCallObserverInternal and removeCallObserverInternal change both lists while holding
        /// the observer list lock first and the proxy list lock second.
        /// </summary>
        internal com.calranex.cti.util.ArrayList callObservers;

        /// <summary>
        /// Terminal observers, paired with terminalObserverProxies in the same way. While this list
        /// is non-empty, canClose refuses to let the device close.
        /// </summary>
        internal com.calranex.cti.util.ArrayList terminalObservers;

        /// <summary>
        /// Whether the device has been opened for this terminal. tryOpen and openAddress set it
        /// before calling device.Open and leave it set when Open fails with OutOfServiceException.
        /// close() and DeviceClosed clear it.
        /// </summary>
        internal bool open;

        /// <summary>
        /// Service state: 1 means in service (see isInService) and 0 means not. DeviceInService
        /// sets 1 only from a state other than 1, and DeviceOutOfService and DeviceClosed set 0
        /// only from 1, so repeated callbacks raise no second event.
        /// </summary>
        internal int state;

        /// <summary>
        /// Held calls and held terminal connections. Each list is changed under a lock on itself
        /// and exposed only as an array copy, which is null when the list is empty.
        /// </summary>
        internal com.calranex.cti.util.ArrayList heldCalls;

        internal com.calranex.cti.util.ArrayList heldTerminalConnections;

        /// <summary>
        /// Maps a call to this terminal's terminal connection in that call. Because it is a
        /// java.util.Hashtable, it rejects null keys and null values, so putCallTerminalConnection
        /// needs both arguments set.
        /// </summary>
        internal java.util.Hashtable callTerminalConnections;

        /// <summary>
        /// Primary and secondary call and terminal connection slots. This class only stores and
        /// returns them through the plain setters and getters further down.
        /// </summary>
        internal CallImpl primaryCall;

        internal javax.telephony.TerminalConnection primaryTerminalConnection;

        internal CallImpl secondaryCall;

        internal javax.telephony.TerminalConnection secondaryTerminalConnection;

        /// <summary>
        /// Proxies for call observers. Entries come from provider.getCallObserverProxy and are
        /// removed using the proxy the provider returns for the observer.
        /// </summary>
        internal com.calranex.cti.util.ArrayList callObserverProxies;

        /// <summary>
        /// Proxies that every dispatchEvent queues to, one per terminal observer, added and removed
        /// together with that observer.
        /// </summary>
        internal com.calranex.cti.util.ArrayList terminalObserverProxies;

        /// <summary>
        /// Whether the provider domain includes this terminal. It decides whether the constructor
        /// binds a device, whether addObserver and addCallObserver accept observers, and what
        /// getCapabilities reports.
        /// </summary>
        internal bool inProviderDomain;

        /// <summary>
        /// Event filter flag. computeEventFilter sets it when tryOpen or openAddress opens the
        /// device, enableEventFilter and disableEventFilter toggle it, and
        /// getDeviceSoftKeyPressedEnabled reports it.
        /// </summary>
        internal bool eventFilterEnabled;

        /// <summary>
        /// Provider ID, read once in the constructor and used only as a prefix in trace lines.
        /// </summary>
        private string providerId;

        /// <summary>
        /// Current terminal event filter, created with defaults in the constructor. setFilter
        /// copies new settings into this same object instead of replacing it, and the filter
        /// getters below read from it.
        /// </summary>
        private CalranexTermEvFilterImpl filter;

        /// <summary>
        /// Last reported device state code. It starts at 4, which sendSnapShotDeviceStateEvent has
        /// no case for. A new terminal observer therefore gets no state snapshot until a state
        /// callback or getDeviceState stores 0, 1, 2, 3 or 5.
        /// </summary>
        private int deviceState;

        /// <summary>
        /// Encoding and locale captured by DeviceInService; the getters return them only while the
        /// terminal is in service.
        /// </summary>
        private int supportedEncoding;

        private int locale;

        /// <summary>
        /// Non-null only while createSnapshot is between making its request and finishing its wait.
        /// SnapshotCompletedEvent sets it when it is present.
        /// </summary>
        private com.calranex.cti.util.Condition snapshotCondition;

        /// <summary>
        /// Cached DND status. DeviceInService and DNDChanged compare the reported value with it to
        /// decide whether a DND event is due, and getDNDStatus refreshes it from the device.
        /// </summary>
        private bool dndStatus;

        /// <summary>
        /// Cached DND option, starting at 1. DeviceInService, DNDOptionChanged and getDNDOption
        /// refresh it, and the in-service event carries it.
        /// </summary>
        private int dndOption;

        /// <summary>
        /// Condition that setDNDStatus waits on. DNDChanged sets it, and sendOutOfServiceEvent
        /// interrupts it with the out-of-service cause, which lets a blocked setDNDStatus end
        /// before its timeout.
        /// </summary>
        private com.calranex.cti.util.Condition dndCondition;

        /// <summary>
        /// Login username set through setEMLoginUsername. getLoginType treats a non-empty value as
        /// login type 1.
        /// </summary>
        private string emLoginUsername;

        internal object extraData;

        /// <summary>
        /// True after termRegisterExtend registers the device, and false again if that registration
        /// fails. Within this class it is read only for tracing.
        /// </summary>
        internal bool registeredExtendByThisJtapi;

        private void setDevice(com.calranex.cti.client.ICCNDevice newDevice)
        {
            this.device = newDevice;
        }

        /// <summary>
        /// Feeds every line the device enumerates to addLine with the same notify flag and reason.
        /// The constructor calls it after making this terminal the device's observer.
        /// </summary>
        private void addLines(bool notify, int reason)
        {
            java.util.Enumeration lines = device.EnumerateLines();
            while (lines.hasMoreElements())
            {
                com.calranex.cti.client.ICCNLine line = (com.calranex.cti.client.ICCNLine)lines.nextElement();
                addLine(line, notify, reason);
            }
        }

        /// <summary>
        /// When the state is not 1, reports InvalidStateExceptionImpl(this, 3, 0) to the provider's
        /// exception handler. The caller continues only if the handler returns.
        /// </summary>
        private void assertInService()
        {
            if (!isInService())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
            }
        }

        /// <summary>
        /// Counts only observers on the terminal itself; hasObservedAddress checks for observers on
        /// the addresses.
        /// </summary>
        private bool hasTerminalObservers()
        {
            return !terminalObservers.isEmpty();
        }

        /// <summary>
        /// True when at least one address on this terminal has address observers, and false when
        /// there are no addresses. The address list lock is held for the scan.
        /// </summary>
        private bool hasObservedAddress()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    if (address.hasAddressObservers())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only call observers on the terminal itself; hasCallObservedAddress checks for
        /// call observers on the addresses.
        /// </summary>
        internal bool hasCallObservers()
        {
            return !callObservers.isEmpty();
        }

        /// <summary>
        /// Same scan as hasObservedAddress, but it looks for call observers on the addresses.
        /// </summary>
        private bool hasCallObservedAddress()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    if (address.hasCallObservers())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal bool isOpen()
        {
            return open;
        }

        /// <summary>
        /// True when no address keeps open a line it should not close, including when there are no
        /// addresses. canClose requires this before the device may close.
        /// </summary>
        private bool canCloseLines()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    // An address whose isAnyLineOpen() is true but shouldCloseLines() false keeps its line, and blocks
                    // closing the terminal.
                    if (address.isAnyLineOpen() && !address.shouldCloseLines())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A terminal counts as restricted when its device reports that it cannot be opened. A
        /// terminal without a device counts as unrestricted.
        /// </summary>
        public virtual bool isRestricted()
        {
            if (device != null)
            {
                return !device.canOpen();
            }
            return false;
        }

        /// <summary>
        /// Returns false only when some terminal or address observer exists and neither the
        /// terminal nor any address has call observers. Every other mix returns true, including no
        /// observers at all. Example: one terminal observer and no call observers gives false;
        /// adding one call observer on any address then gives true.
        /// </summary>
        private bool computeEventFilter()
        {
            if (hasTerminalObservers() || hasObservedAddress())
            {
                if (!hasCallObservers() && !hasCallObservedAddress())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Marks the terminal open and adopts the given device if it was not open yet, then opens
        /// the lines of observed addresses. Line and device open failures from openLines are
        /// traced, not passed on, so the terminal stays marked open even when some lines failed.
        /// tryOpen calls this after its own device.Open.
        /// </summary>
        internal void deviceOpened(com.calranex.cti.client.ICCNDevice openedDevice)
        {
            if (!open)
            {
                open = true;
                device = openedDevice;
            }
            try
            {
                openLines();
            }
            catch (LineOpenFailedException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
            catch (DeviceOpenFailedException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" deviceOpened(): Terminal: name=").append(name).append(", isOpen=").append(isOpen()).append(". Device: Type=").append(openedDevice.getType()).append(", RegistrationType=").append(openedDevice.getRegistrationType()).append(", isRegistered=").append(openedDevice.isRegistered()).append(", isRegisteredExtendByThisApp=").append(openedDevice.isRegisteredExtendByThisApp()).append(", Protocol=").append(openedDevice.getProtocol()).append(", isOpen=").append(openedDevice.isOpen()).toString());
            }
        }

        /// <summary>
        /// Opens this terminal's line on one address. It does nothing when the terminal is closed,
        /// or when the terminal has no call observers and the address has neither call nor address
        /// observers. Example: an open terminal with no call observers and an address with one
        /// address observer gets the line opened.
        /// </summary>
        private void openLines(IntraProviderAddress address)
        {
            if (!isOpen() || !hasCallObservers() && !isCallObserved(address) && !address.hasAddressObservers())
            {
                return;
            }
            // A failure is held and thrown again after the try block. LineOpenFailedException and
            // DeviceOpenFailedException keep their type, and any other mapped exception becomes a
            // LineOpenFailedException carrying its text. A throwable that does not map to
            // java.lang.Exception is rethrown as it is.
            bool opened = false;
            java.lang.Exception failure = null;
            try
            {
                address.openLine(this, address);
                opened = true;
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" openLines(addr): addr.openLine on ").append(address.getName()).append(".").toString());
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                failure = e;
            }
            if (failure != null)
            {
                if (failure is LineOpenFailedException)
                {
                    throw (LineOpenFailedException)failure;
                }
                if (failure is DeviceOpenFailedException)
                {
                    throw (DeviceOpenFailedException)failure;
                }
                string message = new java.lang.StringBuffer().append("Unknown exception occurred: ").append(failure).toString();
                throw new LineOpenFailedException(message);
            }
            if (opened && provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(": Lines opened").toString());
            }
        }

        /// <summary>
        /// Null-tolerant check used by openLines(address).
        /// </summary>
        private bool isCallObserved(IntraProviderAddress address)
        {
            if (address != null && address.hasCallObservers())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes this terminal's line on every address, whatever the observers. close() runs it
        /// before closing the device; closeReleasableLines, by contrast, keeps the lines an address
        /// wants open.
        /// </summary>
        private void closeLines()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    address.closeLine(this);
                }
            }
        }

        /// <summary>
        /// The device may close only when it is open, no call or terminal observers remain on the
        /// terminal, and canCloseLines agrees.
        /// </summary>
        internal virtual bool canClose()
        {
            return isOpen() && !hasCallObservers() && !hasTerminalObservers() && canCloseLines();
        }

        /// <summary>
        /// Synchronized on the instance, which is the same monitor used by closeIfUnused,
        /// unregister and the lock(this) blocks in tryOpen and openAddress. Lines are closed before
        /// the device. Errors from device.Close are traced unless they are OutOfServiceException
        /// and are not rethrown. The finally block clears open even when an unmapped throwable
        /// escapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void close()
        {
            provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" close():").toString());
            if (isOpen())
            {
                closeLines();
                try
                {
                    device.Close();
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    if (!(e is com.calranex.cti.client.OutOfServiceException))
                    {
                        provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception while closing device ").append(e).toString());
                    }
                }
                finally
                {
                    open = false;
                }
            }
            else
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" close(): Terminal is already closed, no need to close again.").toString());
            }
        }

        /// <summary>
        /// Maps one device line to a provider address. The provider is asked for an existing
        /// address with the same name and partition. If none exists, one is created by kind: a
        /// device of type 73 gets a route address, an intercom line gets an intercom address, and
        /// anything else gets a plain address. The line is then recorded on the address for this
        /// terminal, and the address is added to this terminal's list whether it is new or not.
        /// </summary>
        private void addLine(com.calranex.cti.client.ICCNLine line, bool notify, int reason)
        {
            string partition = line.getPartition();
            string lineName = line.getName();
            provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Partition Support ").append(lineName).append(" in partition").append(partition).toString());
            IntraProviderAddress address = provider.findInternalAddress(lineName, partition);
            bool created = false;
            bool lineChanged = false;
            if (address == null)
            {
                if (device.getType() == 73)
                {
                    address = new RouteAddressImpl(lineName, partition, provider);
                }
                else if (line != null && line.isIntercomLine())
                {
                    address = new CalranexIntercomAddressImpl(lineName, partition, provider, line);
                }
                else
                {
                    address = new IntraProviderAddress(lineName, partition, provider);
                }
                if (provider.jtapiImplDebugTraceEnabled())
                {
                    provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("(").append(providerId).append(")").append(" ").append(this).append(!line.isIntercomLine() ? ": Address: " : " :IntercomAddress: ").append(lineName).append(" in partition").append(partition).append(" created").toString());
                }
                created = true;
            }
            else if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("(").append(providerId).append(")").append(" ").append(this).append(": Address: ").append(lineName).append(" in partition").append(partition).append(" already exists").toString());
            }
            // lineChanged is true when this terminal had no line on the address yet or had a
            // different one. It is read only for an address that already existed.
            com.calranex.cti.client.ICCNLine previousLine = address.getLine((javax.telephony.Terminal)this);
            if (previousLine == null || !previousLine.Equals(line))
            {
                lineChanged = true;
            }
            address.addLine(this, line);
            addAddress(address);
            // A new address is registered with the provider using the caller's notify flag and
            // reason, and its line is then opened if someone observes it. Open failures are
            // traced, so the loop in addLines goes on to the remaining lines.
            if (created)
            {
                provider.addInternalAddress(address, notify, reason);
                try
                {
                    openLines(address);
                }
                catch (LineOpenFailedException e)
                {
                    provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
                }
                catch (DeviceOpenFailedException e)
                {
                    provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
                }
            }
            else if (lineChanged)
            {
                if (address is CalranexIntercomAddressImpl)
                {
                    ((CalranexIntercomAddressImpl)address).updateLine(line);
                    if (provider.jtapiImplDebugTraceEnabled())
                    {
                        provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("(").append(providerId).append(")").append(" ").append(this).append(" Updating Intercom line for address = ").append(address).append(" line=").append(line).toString());
                    }
                }
                provider.addToTerminal(address, this, notify, reason);
                try
                {
                    openAddress(address);
                }
                catch (DeviceOpenFailedException e)
                {
                    provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
                }
            }
        }

        internal void removeAddress(javax.telephony.Address address)
        {
            lock (addresses)
            {
                addresses.removeElement(address);
            }
        }

        /// <summary>
        /// Appends under the list lock; addLine calls this for new and existing addresses alike.
        /// </summary>
        internal void addAddress(javax.telephony.Address address)
        {
            lock (addresses)
            {
                addresses.addElement(address);
            }
        }

        /// <summary>
        /// Opens the device if needed, then this address's line. A restricted device throws
        /// DeviceOpenFailedException first. Inside lock(this), the device is opened only when it is
        /// closed and some terminal, address or call observer exists; the filter flag is computed
        /// and open is set before device.Open. OutOfServiceException leaves the terminal marked
        /// open; other mapped failures become DeviceOpenFailedException. Unlike tryOpen, it does
        /// not call deviceOpened, so only this address's line is opened, and line failures are
        /// traced.
        /// </summary>
        internal void openAddress(IntraProviderAddress address)
        {
            if (isRestricted())
            {
                if (provider.miscDebugTraceEnabled())
                {
                    provider.miscDebugTrace(new java.lang.StringBuffer().append("Couldn't open ").append(this).append(", Device Restricted ").toString());
                }
                string message = new java.lang.StringBuffer().append(this).append(": Device Restricted ").toString();
                throw new DeviceOpenFailedException(message);
            }
            lock (this)
            {
                if (!isOpen())
                {
                    if (hasCallObservers() || hasCallObservedAddress() || hasObservedAddress() || hasTerminalObservers())
                    {
                        eventFilterEnabled = computeEventFilter();
                        try
                        {
                            open = true;
                            device.Open(this, 0);
                        }
                        catch (System.Exception ex)
                        {
                            java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                            if (e == null)
                            {
                                throw;
                            }
                            if (provider.miscDebugTraceEnabled())
                            {
                                provider.miscDebugTrace(new java.lang.StringBuffer().append("tryOpen(): Failed to open device on ").append(this).append(", caught Exception:: ").append(e).toString());
                            }
                            if (!(e is com.calranex.cti.client.OutOfServiceException))
                            {
                                if (provider.miscDebugTraceEnabled())
                                {
                                    provider.miscDebugTrace(new java.lang.StringBuffer().append("Couldn't open ").append(this).append(", caught: ").append(e).toString());
                                }
                                string message = new java.lang.StringBuffer().append(this).append(": caught exception ").append(e).toString();
                                throw new DeviceOpenFailedException(message);
                            }
                        }
                    }
                }
            }
            try
            {
                openLines(address);
            }
            catch (LineOpenFailedException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
            catch (DeviceOpenFailedException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
        }

        /// <summary>
        /// Opens lines on every address where the terminal has call observers or the address has
        /// call or address observers; the terminal must be open. A failure on one address does not
        /// stop the loop: the last failure is kept and thrown after all addresses are tried, with
        /// the same type mapping as openLines(address). Example: with three addresses where the
        /// second fails, the third is still opened and then the second's exception is thrown.
        /// </summary>
        private void openLines()
        {
            Assert.preCondition(this, isOpen(), "isOpen()", provider);
            bool opened = false;
            java.lang.Exception failure = null;
            com.calranex.cti.util.Iterator iterator = addresses.elements();
            while (iterator.hasMoreElements())
            {
                IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                try
                {
                    if (hasCallObservers() || address.hasCallObservers() || address.hasAddressObservers())
                    {
                        address.openLine(this);
                        opened = true;
                    }
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    failure = e;
                }
            }
            if (failure != null)
            {
                if (failure is LineOpenFailedException)
                {
                    throw (LineOpenFailedException)failure;
                }
                if (failure is DeviceOpenFailedException)
                {
                    throw (DeviceOpenFailedException)failure;
                }
                string message = new java.lang.StringBuffer().append("Unknown exception occurred: ").append(failure).toString();
                throw new LineOpenFailedException(message);
            }
            if (opened && provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(": Lines opened").toString());
            }
        }

        /// <summary>
        /// Builds one terminal out-of-service event with the given cause. It goes to every terminal
        /// observer proxy, or only to the given proxy when one is passed. A pending setDNDStatus
        /// wait is interrupted first with the same cause.
        /// </summary>
        private void sendOutOfServiceEvent(int cause, ObserverProxy proxy)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(provider).append(" Terminal \"").append(name).append("\" out of service").toString());
            }
            if (dndCondition != null)
            {
                dndCondition.interrupt(cause);
            }
            ArrayList events = new ArrayList();
            CalranexTermOutOfServiceEvImpl outOfServiceEvent = new CalranexTermOutOfServiceEvImpl(this, cause);
            outOfServiceEvent.markNewMetaEvent();
            events.addElement(outOfServiceEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            if (proxy == null)
            {
                dispatchEvent(eventSet);
            }
            else
            {
                deliverEvent(eventSet, proxy);
            }
        }

        /// <summary>
        /// Queues the same event set to each terminal observer proxy in list order while holding
        /// the proxy list lock, so an observer add or remove waits until queueing ends. With no
        /// proxies nothing happens.
        /// </summary>
        internal void dispatchEvent(JtapiTerminalEventSet eventSet)
        {
            lock (terminalObserverProxies)
            {
                if (!terminalObserverProxies.isEmpty())
                {
                    com.calranex.cti.util.Iterator iterator = terminalObserverProxies.elements();
                    while (iterator.hasMoreElements())
                    {
                        ObserverProxy proxy = (ObserverProxy)iterator.nextElement();
                        proxy.queueEvents((JtapiEventSet)eventSet);
                    }
                }
            }
        }

        /// <summary>
        /// Queues to a single proxy; a null event set or a null proxy is ignored.
        /// </summary>
        private void deliverEvent(JtapiEventSet eventSet, ObserverProxy proxy)
        {
            if (eventSet != null && proxy != null)
            {
                proxy.queueEvents(eventSet);
            }
        }

        /// <summary>
        /// Sends one in-service event carrying the cached locale, encoding, DND status and DND
        /// option, which DeviceInService stores before calling this. A null proxy means all
        /// terminal observer proxies; otherwise only that proxy gets the event. The trace
        /// afterwards reads several properties from the device.
        /// </summary>
        private void sendInServiceEvent(ObserverProxy proxy)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(provider).append(" Terminal \"").append(name).append("\" in service").toString());
            }
            ArrayList events = new ArrayList();
            CalranexTermInServiceEvImpl.InitializeClass();
            CalranexTermInServiceEvImpl inServiceEvent = new CalranexTermInServiceEvImpl(this, locale, supportedEncoding, dndStatus, dndOption);
            inServiceEvent.markNewMetaEvent();
            events.addElement(inServiceEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            if (proxy == null)
            {
                dispatchEvent(eventSet);
            }
            else
            {
                deliverEvent(eventSet, proxy);
            }
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append(" deviceInService(): This terminal: name=").append(name).append(", isOpen=").append(isOpen()).append(". This device: Type=").append(device.getType()).append(", RegistrationType=").append(device.getRegistrationType()).append(", isRegistered=").append(device.isRegistered()).append(", isRegisteredExtendByThisApp=").append(device.isRegisteredExtendByThisApp()).append(", Protocol=").append(device.getProtocol()).append(", isOpen=").append(device.isOpen()).toString());
            }
        }

        /// <summary>
        /// Returns an array copy made under the list lock, or null rather than an empty array when
        /// there are no connections. The callers in this class check for null.
        /// </summary>
        public javax.telephony.TerminalConnection[] getTerminalConnections()
        {
            javax.telephony.TerminalConnection[] connections = null;
            lock (terminalConnections)
            {
                if (!terminalConnections.isEmpty())
                {
                    connections = new javax.telephony.TerminalConnection[terminalConnections.size()];
                    terminalConnections.copyInto(connections);
                }
            }
            return connections;
        }

        /// <summary>
        /// True when any address on this terminal has more than one line attached; for example,
        /// addresses holding one, one and two lines give true. The observer add and remove methods
        /// use it to choose between the provider's shared-line lock and the device's own lock.
        /// </summary>
        public bool hasSharedLines()
        {
            javax.telephony.Address[] terminalAddresses = getAddresses();
            if (terminalAddresses == null)
            {
                return false;
            }
            for (int index = 0; index < terminalAddresses.Length; index++)
            {
                if (terminalAddresses[index] != null && ((IntraProviderAddress)terminalAddresses[index]).getallLines().size() > 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers a terminal observer once; adding the same observer again does nothing. The
        /// proxy is added before the observer, with both list locks held. The device is then opened
        /// if needed. An in-service terminal sends the new proxy an in-service event and a
        /// device-state snapshot; an out-of-service terminal sends it an out-of-service event with
        /// cause 100. If opening throws a mapped exception, every proxy gets an out-of-service
        /// event and the observer stays registered.
        /// </summary>
        private void addTerminalObserver(javax.telephony.TerminalObserver observer)
        {
            lock (terminalObservers)
            {
                lock (terminalObserverProxies)
                {
                    if (!terminalObservers.contains(observer))
                    {
                        ObserverProxy proxy = provider.getObserverProxy((object)observer, (object)this);
                        terminalObserverProxies.addElement(proxy);
                        terminalObservers.addElement(observer);
                        try
                        {
                            tryOpen();
                            if (isInService())
                            {
                                sendInServiceEvent(proxy);
                                sendSnapShotDeviceStateEvent(proxy);
                            }
                            else
                            {
                                deviceOutOfService(proxy);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                            if (e == null)
                            {
                                throw;
                            }
                            if (provider.jtapiImplDebugTraceEnabled())
                            {
                                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append("exception ").append(e).toString());
                            }
                            deviceOutOfService();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the device when it is closed and some terminal, address or call observer exists; a
        /// restricted device throws DeviceOpenFailedException first. The open and observer checks
        /// run before lock(this). Inside the lock, the filter flag is computed, open is set and
        /// device.Open is called. OutOfServiceException is absorbed and leaves open set; other
        /// mapped failures become DeviceOpenFailedException. If open is set afterwards,
        /// deviceOpened opens the observed lines.
        /// </summary>
        internal void tryOpen()
        {
            if (isRestricted())
            {
                if (provider.miscDebugTraceEnabled())
                {
                    provider.miscDebugTrace(new java.lang.StringBuffer().append("Couldn't open ").append(this).append(", Device Restricted ").toString());
                }
                string message = new java.lang.StringBuffer().append(this).append(": Device Restricted ").toString();
                throw new DeviceOpenFailedException(message);
            }
            if (!isOpen())
            {
                if (hasCallObservers() || hasCallObservedAddress() || hasObservedAddress() || hasTerminalObservers())
                {
                    lock (this)
                    {
                        eventFilterEnabled = computeEventFilter();
                        try
                        {
                            open = true;
                            device.Open(this, 0);
                        }
                        catch (System.Exception ex)
                        {
                            java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                            if (e == null)
                            {
                                throw;
                            }
                            if (provider.miscDebugTraceEnabled())
                            {
                                provider.miscDebugTrace(new java.lang.StringBuffer().append("tryOpen(): Failed to open device on ").append(this).append(", caught Exception: ").append(e).toString());
                            }
                            if (!(e is com.calranex.cti.client.OutOfServiceException))
                            {
                                if (provider.miscDebugTraceEnabled())
                                {
                                    provider.miscDebugTrace(new java.lang.StringBuffer().append("Couldn't open ").append(this).append(", caught: ").append(e).toString());
                                }
                                string message = new java.lang.StringBuffer().append(this).append(": caught exception ").append(e).toString();
                                throw new DeviceOpenFailedException(message);
                            }
                        }
                    }
                    if (open)
                    {
                        deviceOpened(device);
                    }
                }
            }
        }

        internal bool isInService()
        {
            return state == 1;
        }

        /// <summary>
        /// Sends the given proxy one event matching the cached device state, if that state's filter
        /// flag is on: 0 idle, 1 active, 2 alerting, 3 held, 5 whisper. Any other code, such as the
        /// initial 4, sends nothing. Only the given proxy receives the event, and deliverEvent
        /// drops it when the proxy is null.
        /// </summary>
        public void sendSnapShotDeviceStateEvent(ObserverProxy proxy)
        {
            switch (deviceState)
            {
                case 1:
                {
                    if (getDeviceStateActiveEventFilter())
                    {
                        CalranexTermDeviceStateActiveEvImpl stateEvent = new CalranexTermDeviceStateActiveEvImpl(this);
                        stateEvent.markNewMetaEvent();
                        com.calranex.cti.util.ArrayList events = new com.calranex.cti.util.ArrayList();
                        events.addElement(stateEvent);
                        deliverEvent(new JtapiTerminalEventSet(events.elements()), proxy);
                    }
                    break;
                }

                case 3:
                {
                    if (getDeviceStateHeldEventFilter())
                    {
                        CalranexTermDeviceStateHeldEvImpl stateEvent = new CalranexTermDeviceStateHeldEvImpl(this);
                        stateEvent.markNewMetaEvent();
                        com.calranex.cti.util.ArrayList events = new com.calranex.cti.util.ArrayList();
                        events.addElement(stateEvent);
                        deliverEvent(new JtapiTerminalEventSet(events.elements()), proxy);
                    }
                    break;
                }

                case 2:
                {
                    if (getDeviceStateAlertingEventFilter())
                    {
                        CalranexTermDeviceStateAlertingEvImpl stateEvent = new CalranexTermDeviceStateAlertingEvImpl(this);
                        stateEvent.markNewMetaEvent();
                        com.calranex.cti.util.ArrayList events = new com.calranex.cti.util.ArrayList();
                        events.addElement(stateEvent);
                        deliverEvent(new JtapiTerminalEventSet(events.elements()), proxy);
                    }
                    break;
                }

                case 0:
                {
                    if (getDeviceStateIdleEventFilter())
                    {
                        CalranexTermDeviceStateIdleEvImpl stateEvent = new CalranexTermDeviceStateIdleEvImpl(this);
                        stateEvent.markNewMetaEvent();
                        com.calranex.cti.util.ArrayList events = new com.calranex.cti.util.ArrayList();
                        events.addElement(stateEvent);
                        deliverEvent(new JtapiTerminalEventSet(events.elements()), proxy);
                    }
                    break;
                }

                case 5:
                {
                    if (getDeviceStateWhisperEventFilter())
                    {
                        CalranexTermDeviceStateWhisperEvImpl stateEvent = new CalranexTermDeviceStateWhisperEvImpl(this);
                        stateEvent.markNewMetaEvent();
                        com.calranex.cti.util.ArrayList events = new com.calranex.cti.util.ArrayList();
                        events.addElement(stateEvent);
                        deliverEvent(new JtapiTerminalEventSet(events.elements()), proxy);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// These two overloads always use cause 100. The int overload further down takes the cause
        /// from its caller.
        /// </summary>
        protected internal void deviceOutOfService(ObserverProxy proxy)
        {
            sendOutOfServiceEvent(100, proxy);
        }

        protected internal void deviceOutOfService()
        {
            sendOutOfServiceEvent(100, null);
        }

        /// <summary>
        /// Removes a registered observer and its proxy; an unknown observer is ignored. The proxy
        /// is fetched from the provider by observer, removed from the local list and then released
        /// in the provider. Closing the device is left to the caller, which runs closeIfUnused.
        /// </summary>
        internal void removeTerminalObserver(javax.telephony.TerminalObserver observer)
        {
            lock (terminalObservers)
            {
                lock (terminalObserverProxies)
                {
                    if (terminalObservers.contains(observer))
                    {
                        terminalObservers.removeElement(observer);
                        ObserverProxy proxy = provider.getExistingObserverProxy((object)observer);
                        terminalObserverProxies.removeElement(proxy);
                        provider.removeObserverProxy(proxy.getObserver(), (object)this);
                    }
                }
            }
        }

        /// <summary>
        /// Synchronized, so the canClose check and close() run under one hold of the instance
        /// monitor, and the lock(this) blocks of tryOpen and openAddress cannot run in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void closeIfUnused()
        {
            if (canClose())
            {
                close();
            }
        }

        /// <summary>
        /// Registers a call observer once, with both list locks held. For each current terminal
        /// connection that has a connection, the call is asked to deliver to the new proxy. Outside
        /// the locks it then opens the device, turns the event filter on if needed, opens lines and
        /// enables address call events. Mapped exceptions from these steps are traced and
        /// swallowed, and the observer stays registered.
        /// </summary>
        private void addCallObserverInternal(javax.telephony.CallObserver observer)
        {
            lock (callObservers)
            {
                lock (callObserverProxies)
                {
                    if (!callObservers.contains(observer))
                    {
                        ObserverProxy proxy = provider.getCallObserverProxy((object)observer, (object)this);
                        callObserverProxies.addElement(proxy);
                        callObservers.addElement(observer);
                        javax.telephony.TerminalConnection[] connections = getTerminalConnections();
                        if (connections != null)
                        {
                            for (int index = 0; index < connections.Length; index++)
                            {
                                javax.telephony.Connection connection = connections[index].getConnection();
                                if (connection != null)
                                {
                                    ((CallImpl)connection.getCall()).deliverEvent((object)this, proxy);
                                }
                            }
                        }
                    }
                }
            }
            try
            {
                tryOpen();
                if (needsEventFilterEnabled())
                {
                    enableEventFilter();
                }
                openLines();
                tryEnableAddressesEvents();
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (provider.jtapiImplDebugTraceEnabled())
                {
                    provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(this).append("exception in ").append(e).toString());
                }
            }
        }

        /// <summary>
        /// True when the filter flag is off and call observers exist on the terminal or on any
        /// address; a restricted device always gives false. Example: a terminal opened with only a
        /// terminal observer has the flag off, and adding a call observer makes this true.
        /// </summary>
        internal bool needsEventFilterEnabled()
        {
            if (isRestricted())
            {
                return false;
            }
            return !eventFilterEnabled && (hasCallObservers() || hasCallObservedAddress());
        }

        /// <summary>
        /// The flag is set before ChangeEventFilter runs and stays set if that call fails with
        /// CCNException, which is only traced. getDeviceSoftKeyPressedEnabled reports the new
        /// value.
        /// </summary>
        internal void enableEventFilter()
        {
            eventFilterEnabled = true;
            try
            {
                device.ChangeEventFilter();
            }
            catch (com.calranex.cti.client.CCNException e)
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception from ICCNDevice.ChangeEventFilter: ").append(e).toString());
            }
        }

        /// <summary>
        /// Turns call events on for each address that reports it needs them, with the address list
        /// lock held.
        /// </summary>
        public void tryEnableAddressesEvents()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    if (address.needsCallEventsEnabled())
                    {
                        address.enableCallEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Removes a registered call observer, and the provider's existing proxy for it, from both
        /// lists with both locks held. It then asks the provider to drop the call observer proxy
        /// for this terminal. Unknown observers are ignored.
        /// </summary>
        internal void removeCallObserverInternal(javax.telephony.CallObserver observer)
        {
            lock (callObservers)
            {
                lock (callObserverProxies)
                {
                    if (callObservers.contains(observer))
                    {
                        callObservers.removeElement(observer);
                        callObserverProxies.removeElement(provider.getExistingObserverProxy((object)observer));
                        provider.removeCallObserverProxy((object)observer, (object)this);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a call observer leaves, in this order: close the device if nothing needs it,
        /// turn the filter flag off when only terminal or address observers remain, close the lines
        /// their addresses allow to close, and turn address call events off where they are no
        /// longer needed.
        /// </summary>
        private void releaseAfterCallObserverRemoved()
        {
            closeIfUnused();
            if (needsEventFilterDisabled())
            {
                disableEventFilter();
            }
            closeReleasableLines();
            tryDisableAddressesEvents();
        }

        /// <summary>
        /// Mirror of needsEventFilterEnabled: true only when the flag is on, some terminal or
        /// address observer remains, and no call observer is left on the terminal or on any
        /// address. A restricted device gives false. Example: one terminal observer, no call
        /// observers and the flag on gives true.
        /// </summary>
        internal bool needsEventFilterDisabled()
        {
            if (isRestricted())
            {
                return false;
            }
            return eventFilterEnabled && (hasObservedAddress() || hasTerminalObservers()) && !hasCallObservedAddress() && !hasCallObservers();
        }

        /// <summary>
        /// Clears the flag before ChangeEventFilter runs; a CCNException is traced and the flag
        /// stays cleared.
        /// </summary>
        internal void disableEventFilter()
        {
            eventFilterEnabled = false;
            try
            {
                device.ChangeEventFilter();
            }
            catch (com.calranex.cti.client.CCNException e)
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception from ICCNDevice.ChangeEventFilter: ").append(e).toString());
            }
        }

        /// <summary>
        /// Used after a call observer is removed. close() uses closeLines instead, which closes
        /// every line.
        /// </summary>
        private void closeReleasableLines()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    // Only lines that isAnyLineOpen() and shouldCloseLines() both allow are closed; the others stay open.
                    if (address.isAnyLineOpen() && address.shouldCloseLines())
                    {
                        address.closeLine(this);
                    }
                }
            }
        }

        /// <summary>
        /// Turns call events off for each address that reports it no longer needs them, with the
        /// address list lock held.
        /// </summary>
        public void tryDisableAddressesEvents()
        {
            lock (addresses)
            {
                com.calranex.cti.util.Iterator iterator = addresses.elements();
                while (iterator.hasMoreElements())
                {
                    IntraProviderAddress address = (IntraProviderAddress)iterator.nextElement();
                    if (address.needsCallEventsDisabled())
                    {
                        address.disableCallEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Sends raw bytes to the device and returns its reply; the terminal must be in service. A
        /// CCNException with one of two listed codes is first reported as an invalid state. Every
        /// CCNException is then reported as a platform exception with its decoded description and
        /// code, and other mapped exceptions become a platform exception with their text. If the
        /// handler returns instead of throwing, the result is null.
        /// </summary>
        public virtual byte[] sendData(byte[] data)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: sendData()").toString());
            }
            assertInService();
            byte[] response = null;
            try
            {
                response = device.SendDeviceDataObject(data, 0);
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (e is com.calranex.cti.client.CCNException)
                {
                    int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                    if (hresult == -1932787686 || hresult == -1932787593)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                }
                else
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                }
            }
            return response;
        }

        /// <summary>
        /// Acts only when the DND-changed flag differs between the held filter and the new one. It
        /// copies that flag into the held filter. When the flag turns on, it also dispatches a DND
        /// status event with cause 110 and the cached status to every proxy. setFilter calls this
        /// before copying the other settings.
        /// </summary>
        private void updateDNDFilter(com.calranex.jtapi.extensions.CalranexTermEvFilter newFilter)
        {
            if (filter.getDNDChangedEvFilter() != newFilter.getDNDChangedEvFilter())
            {
                filter.setDNDChangedEvFilter(newFilter.getDNDChangedEvFilter());
                if (newFilter.getDNDChangedEvFilter())
                {
                    if (provider.jtapiImplDebugTraceEnabled())
                    {
                        provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" SnapShot event due to filter enabling").toString());
                    }
                    ArrayList events = new ArrayList();
                    CalranexTermDNDStatusChangedEvImpl.InitializeClass();
                    CalranexTermDNDStatusChangedEvImpl dndEvent = new CalranexTermDNDStatusChangedEvImpl(this, 110, dndStatus);
                    dndEvent.markNewMetaEvent();
                    events.addElement(dndEvent);
                    JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
                    dispatchEvent(eventSet);
                }
            }
        }

        /// <summary>
        /// Pushes the current filter to the device; a CCNException is traced and otherwise ignored.
        /// setFilter calls this only while the device is open.
        /// </summary>
        internal void updateDeviceEventFilter()
        {
            try
            {
                device.ChangeEventFilter();
            }
            catch (com.calranex.cti.client.CCNException e)
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Caught exception from ICCNDevice.ChangeEventFilter: ").append(e).toString());
            }
        }

        /// <summary>
        /// Capabilities depend only on whether the terminal is in the provider domain.
        /// </summary>
        public javax.telephony.capabilities.TerminalCapabilities getCapabilities()
        {
            return new TerminalCapabilitiesImpl(inProviderDomain);
        }

        public string getName()
        {
            return name;
        }

        public virtual int getState()
        {
            return state;
        }

        /// <summary>
        /// Maps a device-closed reason to the cause sent in the out-of-service event. Reasons 6, 7,
        /// 8, 10, 11, 15 and 19 pass through unchanged, and 12, 13 and 17 all give 1008. Reason 888
        /// and any unlisted reason give 101. Example: reason 2 gives 1005, reason 7 gives 7 and
        /// reason 4 gives 101.
        /// </summary>
        private int toOutOfServiceCause(int reason)
        {
            switch (reason)
            {
                case 0:
                    return 101;
                case 1:
                    return 1001;
                case 2:
                    return 1005;
                case 3:
                    return 1006;
                case 6:
                case 7:
                case 8:
                case 10:
                case 11:
                case 15:
                case 19:
                    return reason;
                case 12:
                case 13:
                case 17:
                    return 1008;
                case 888:
                    return 101;
                default:
                    return 101;
            }
        }

        /// <summary>
        /// Maps a device-closed reason to the value passed to DeviceRegistrationFailed: 6, 7, 8,
        /// 10, 11, 19 and 20 pass through, and everything else becomes 0. This pass-through set
        /// differs from the one in toOutOfServiceCause: 15 passes there but gives 0 here, and 20
        /// passes here but gives 101 there.
        /// </summary>
        private int toRegistrationFailureReason(int reason)
        {
            switch (reason)
            {
                case 6:
                case 7:
                case 8:
                case 10:
                case 11:
                case 19:
                case 20:
                    return reason;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sends an out-of-service event with the caller's cause to every terminal observer proxy.
        /// </summary>
        protected internal void deviceOutOfService(int cause)
        {
            sendOutOfServiceEvent(cause, null);
        }

        /// <summary>
        /// Device callback that DeviceClosed also calls, with a mapped reason that may be 0. Beyond
        /// tracing, it acts only for a device of type 503 that reports being registered-extend by
        /// this application. In that case it dispatches a registration-failed event with the reason
        /// to every proxy, calls OpenRequestThread.cyl() and starts a new OpenRequestThread for
        /// this terminal and name.
        /// </summary>
        public virtual void DeviceRegistrationFailed(int reason)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(provider).append(" Terminal \"").append(name).append("\" DeviceRegistrationFailed: reason=").append(reason).append(", device type=").append(device.getType()).append(", protocol=").append(device.getProtocol()).append(", isRegistered=").append(device.isRegistered()).append(", isRegisteredExtendByThisApp=").append(device.isRegisteredExtendByThisApp()).append(", isRegisteredExtendByThisJtapi=").append(registeredExtendByThisJtapi).toString());
            }
            if (device.getType() == 503 && device.isRegisteredExtendByThisApp())
            {
                ArrayList events = new ArrayList();
                CalranexTermRegistrationFailedEvImpl failedEvent = new CalranexTermRegistrationFailedEvImpl(this, reason);
                failedEvent.markNewMetaEvent();
                events.addElement(failedEvent);
                JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
                dispatchEvent(eventSet);
                OpenRequestThread.cyl();
                OpenRequestThread registrationThread = new OpenRequestThread(this, name);
                registrationThread.start();
            }
        }

        /// <summary>
        /// Maps a device out-of-service reason to an event cause. For the same inputs the table
        /// differs from toOutOfServiceCause: here 2 gives 1002 and 5 gives 1005, while there 2
        /// gives 1005. Reason 257 gives 1007, and any unlisted reason gives 101.
        /// </summary>
        private int toDeviceOutOfServiceCause(int reason)
        {
            switch (reason)
            {
                case 0:
                    return 101;
                case 1:
                    return 1001;
                case 2:
                    return 1002;
                case 3:
                    return 1003;
                case 4:
                    return 1004;
                case 5:
                    return 1005;
                case 6:
                    return 1010;
                case 257:
                    return 1007;
                default:
                    return 101;
            }
        }

        private void deviceInService()
        {
            sendInServiceEvent(null);
        }

        /// <summary>
        /// Dispatches a DND status event with cause 110 and the cached status to every proxy.
        /// DeviceInService calls it only when the status changed and the DND-changed filter flag is
        /// on.
        /// </summary>
        private void sendDNDSnapshotEvent()
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" SnapShot event after in service").toString());
            }
            ArrayList events = new ArrayList();
            CalranexTermDNDStatusChangedEvImpl.InitializeClass();
            CalranexTermDNDStatusChangedEvImpl dndEvent = new CalranexTermDNDStatusChangedEvImpl(this, 110, dndStatus);
            dndEvent.markNewMetaEvent();
            events.addElement(dndEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            dispatchEvent(eventSet);
        }

        /// <summary>
        /// The device-state filter getters read the held filter. sendSnapShotDeviceStateEvent
        /// consults them; the live DeviceState*Event callbacks further down do not.
        /// </summary>
        public virtual bool getDeviceStateActiveEventFilter()
        {
            return filter.getDeviceStateActiveEvFilter();
        }

        public virtual bool getDeviceStateHeldEventFilter()
        {
            return filter.getDeviceStateHeldEvFilter();
        }

        public virtual bool getDeviceStateAlertingEventFilter()
        {
            return filter.getDeviceStateAlertingEvFilter();
        }

        public virtual bool getDeviceStateIdleEventFilter()
        {
            return filter.getDeviceStateIdleEvFilter();
        }

        /// <summary>
        /// Reads the registration flag from the device on every call, so the device must be set.
        /// </summary>
        public virtual bool isRegistered()
        {
            return device.isRegistered();
        }

        /// <summary>
        /// Returns an array copy of the address list made under its lock, or null when there are no
        /// addresses.
        /// </summary>
        public javax.telephony.Address[] getAddresses()
        {
            javax.telephony.Address[] result = null;
            lock (addresses)
            {
                if (addresses.size() > 0)
                {
                    result = new javax.telephony.Address[addresses.size()];
                    addresses.copyInto(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Shared body of the four pickup requests. pickupType is 0 for pickup, 1 for group, 2 for
        /// other and 3 for directed pickup, as the wrappers pass it. The terminal must be in
        /// service, and the address must be an IntraProviderAddress with a line on this terminal;
        /// each failed check goes to the handler with a message. line.Pickup returns a global call
        /// ID, which the provider's call factory turns into the returned call.
        /// </summary>
        private com.calranex.jtapi.extensions.CalranexCall doPickup(javax.telephony.Address address, int pickupType, string target)
        {
            provider.jtapiDebugTrace("request: pickup");
            assertInServiceForPickup();
            if (address is IntraProviderAddress)
            {
                IntraProviderAddress intraAddress = (IntraProviderAddress)address;
                com.calranex.cti.client.ICCNLine line = intraAddress.getLine((javax.telephony.Terminal)this);
                if (line == null)
                {
                    provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), new java.lang.StringBuffer().append("Unable to pickup. No line for address '").append(intraAddress).append("' was found on this Terminal.").toString()));
                }
                try
                {
                    com.calranex.cti.client.CCNGlobalCallID globalCallId = line.Pickup(pickupType, target);
                    CallImpl call = provider.Get_callFactory().getCall(globalCallId);
                    return call;
                }
                catch (com.calranex.cti.client.CCNException e)
                {
                    // The eight listed codes are first reported as an invalid state with the
                    // decoded description. Every CCNException is then reported as a platform
                    // exception if the handler returns, and the method ends with null.
                    int hresult = e.getHResult();
                    if (hresult == -1932787643 || hresult == -1932787633 || hresult == -1932787463 || hresult == -1932787462 || hresult == -1932787461 || hresult == -1932787460 || hresult == -1932787458 || hresult == -1932787455)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                }
            }
            else
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), new java.lang.StringBuffer().append("The address '").append(address).append("' is not observed and cannot invoke pickup.").toString()));
            }
            return null;
        }

        private void assertInServiceForPickup()
        {
            if (!isInService())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0, "Unable to pickup. Terminal is not in service."));
            }
        }

        /// <summary>
        /// Checks registration rather than service state; isBuiltInBridgeEnabled relies on it.
        /// </summary>
        public void assertRegisteredState()
        {
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0, "Terminal is not Registered"));
            }
        }

        internal bool isCreatedDynamically()
        {
            return device.isCreatedDynamically();
        }

        /// <summary>
        /// Collections and defaults are set before the provider, name and filter, so addLines finds
        /// them in place. Only a terminal in the provider domain gets a device: it is fetched by
        /// name, this terminal becomes its observer, and each of its lines becomes an address,
        /// using the given notify flag and reason. Outside the domain the device stays null and the
        /// terminal has no addresses.
        /// </summary>
        internal TerminalImpl(ProviderImpl provider, string name, bool inProviderDomain, bool notify, int reason)
        {
            addresses = new com.calranex.cti.util.ArrayList();
            terminalConnections = new com.calranex.cti.util.ArrayList();
            callObservers = new com.calranex.cti.util.ArrayList();
            terminalObservers = new com.calranex.cti.util.ArrayList();
            open = false;
            state = 0;
            heldCalls = new com.calranex.cti.util.ArrayList();
            heldTerminalConnections = new com.calranex.cti.util.ArrayList();
            callTerminalConnections = new java.util.Hashtable();
            callObserverProxies = new com.calranex.cti.util.ArrayList();
            terminalObserverProxies = new com.calranex.cti.util.ArrayList();
            providerId = "";
            filter = null;
            deviceState = 4;
            dndOption = 1;
            dndCondition = null;
            emLoginUsername = null;
            extraData = null;
            registeredExtendByThisJtapi = false;
            this.provider = provider;
            this.name = name;
            providerId = provider.getProviderID();
            this.inProviderDomain = inProviderDomain;
            filter = new CalranexTermEvFilterImpl();
            if (inProviderDomain)
            {
                setDevice(provider.getCCNDevice(name));
                device.setObserver(this);
                addLines(notify, reason);
            }
        }

        /// <summary>
        /// Requires the terminal to be in service. The setter below has no such check and accepts
        /// null, which getLoginType treats like an empty name.
        /// </summary>
        public virtual string getEMLoginUsername()
        {
            assertInService();
            return emLoginUsername;
        }

        public void setEMLoginUsername(string username)
        {
            emLoginUsername = username;
        }

        internal bool isInProviderDomain()
        {
            return inProviderDomain;
        }

        internal com.calranex.cti.client.ICCNDevice getDevice()
        {
            return device;
        }

        /// <summary>
        /// Starts the same re-registration thread as DeviceRegistrationFailed, without its
        /// device-type check or its event.
        /// </summary>
        internal void startReregistration()
        {
            OpenRequestThread.cyl();
            OpenRequestThread registrationThread = new OpenRequestThread(this, name);
            registrationThread.start();
        }

        /// <summary>
        /// Device callback: adds the line with notification on and passes the device's reason on to
        /// the provider.
        /// </summary>
        public virtual void LineAdded(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNLine line, int reason)
        {
            addLine(line, true, reason);
        }

        public virtual void LineRemoved(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNLine line, int reason)
        {
            // The provider lookup by name and partition must find the address here; the removeLine call's
            // result decides which provider removal is used. The address always leaves this
            // terminal's list afterwards.
            IntraProviderAddress address = provider.findInternalAddress(line.getName(), line.getPartition());
            if (address.removeLine(this, line))
            {
                provider.removeInternalAddress((javax.telephony.Address)address, this, reason);
            }
            else
            {
                provider.removeFromTerminal(address, this, reason);
            }
            removeAddress(address);
        }

        /// <summary>
        /// Returns null when the call has no entry.
        /// </summary>
        internal javax.telephony.TerminalConnection getCallTerminalConnection(CallImpl call)
        {
            if (callTerminalConnections.containsKey(call))
            {
                return (javax.telephony.TerminalConnection)callTerminalConnections.get(call);
            }
            return null;
        }

        internal void putCallTerminalConnection(CallImpl call, javax.telephony.TerminalConnection connection)
        {
            callTerminalConnections.put(call, connection);
        }

        internal void removeCallTerminalConnection(CallImpl call)
        {
            callTerminalConnections.remove(call);
        }

        internal void addTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            lock (terminalConnections)
            {
                terminalConnections.addElement(connection);
            }
        }

        internal void setPrimaryCall(CallImpl call)
        {
            primaryCall = call;
        }

        internal CallImpl getPrimaryCall()
        {
            return primaryCall;
        }

        internal void setSecondaryCall(CallImpl call)
        {
            secondaryCall = call;
        }

        internal CallImpl getSecondaryCall()
        {
            return secondaryCall;
        }

        internal void setPrimaryTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            primaryTerminalConnection = connection;
        }

        internal javax.telephony.TerminalConnection getPrimaryTerminalConnection()
        {
            return primaryTerminalConnection;
        }

        internal void setSecondaryTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            secondaryTerminalConnection = connection;
        }

        internal javax.telephony.TerminalConnection getSecondaryTerminalConnection()
        {
            return secondaryTerminalConnection;
        }

        /// <summary>
        /// Removes the connection if it is present; a connection that is not in the list is
        /// ignored.
        /// </summary>
        internal void removeTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            lock (terminalConnections)
            {
                if (terminalConnections.contains(connection))
                {
                    terminalConnections.removeElement(connection);
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; the add and remove paths lock it while changing it.
        /// </summary>
        internal com.calranex.cti.util.ArrayList getCallObserverProxies()
        {
            return callObserverProxies;
        }

        public javax.telephony.Provider getProvider()
        {
            return provider;
        }

        /// <summary>
        /// Finds the terminal connection whose active call leg equals the given device call. It
        /// scans a snapshot in order and returns the first match, or null. Each connection is cast
        /// to TerminalConnectionImpl.
        /// </summary>
        public javax.telephony.TerminalConnection getTerminalConnection(com.calranex.cti.client.ICCNCall ccnCall)
        {
            javax.telephony.TerminalConnection result = null;
            javax.telephony.TerminalConnection[] connections = getTerminalConnections();
            if (connections != null)
            {
                for (int index = 0; index < connections.Length; index++)
                {
                    com.calranex.cti.client.ICCNCall connectionCall = ((TerminalConnectionImpl)connections[index]).getActiveCallLeg();
                    if (connectionCall != null && connectionCall.Equals(ccnCall))
                    {
                        result = connections[index];
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Public entry point for terminal observers. Outside the provider domain it reports a
        /// platform exception; a restricted device throws directly with a fixed code; a null
        /// observer is ignored. Otherwise the work runs under the provider's shared-line lock when
        /// any address holds more than one line, and under the device's own lock otherwise.
        /// </summary>
        public void addObserver(javax.telephony.TerminalObserver observer)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: addObserver(").append(observer).append(")").toString());
            }
            if (inProviderDomain)
            {
                if (isRestricted())
                {
                    throw new PlatformExceptionImpl("Terminal is restricted", -1932787502);
                }
                if (observer != null)
                {
                    if (hasSharedLines())
                    {
                        lock (provider.getICCNProvider().getSharedlineLock())
                        {
                            addTerminalObserver(observer);
                        }
                    }
                    else
                    {
                        lock (device.getDeviceLock())
                        {
                            addTerminalObserver(observer);
                        }
                    }
                }
            }
            else
            {
                provider.getExHandler().handle(this, new PlatformExceptionImpl("Terminal is not in the Provider's domain."));
            }
        }

        /// <summary>
        /// Returns an array copy made under the observer list lock, or null when no observers are
        /// registered.
        /// </summary>
        public javax.telephony.TerminalObserver[] getObservers()
        {
            javax.telephony.TerminalObserver[] observers = null;
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: getObservers()").toString());
            }
            lock (terminalObservers)
            {
                if (terminalObservers.size() > 0)
                {
                    observers = new javax.telephony.TerminalObserver[terminalObservers.size()];
                    terminalObservers.copyInto(observers);
                }
            }
            return observers;
        }

        /// <summary>
        /// Makes no domain or restriction check. Removal and closeIfUnused run together under the
        /// same lock choice as addObserver, so the close decision sees the list without the removed
        /// observer.
        /// </summary>
        public void removeObserver(javax.telephony.TerminalObserver observer)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: removeObserver(").append(observer).append(")").toString());
            }
            if (observer != null)
            {
                if (hasSharedLines())
                {
                    lock (provider.getICCNProvider().getSharedlineLock())
                    {
                        removeTerminalObserver(observer);
                        closeIfUnused();
                    }
                }
                else
                {
                    lock (device.getDeviceLock())
                    {
                        removeTerminalObserver(observer);
                        closeIfUnused();
                    }
                }
            }
        }

        /// <summary>
        /// Same checks and lock choice as addObserver, applied to call observers.
        /// </summary>
        public void addCallObserver(javax.telephony.CallObserver observer)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: addCallObserver(").append(observer).append(")").toString());
            }
            if (inProviderDomain)
            {
                if (isRestricted())
                {
                    throw new PlatformExceptionImpl("Terminal is restricted", -1932787502);
                }
                if (observer != null)
                {
                    if (hasSharedLines())
                    {
                        lock (provider.getICCNProvider().getSharedlineLock())
                        {
                            addCallObserverInternal(observer);
                        }
                    }
                    else
                    {
                        lock (device.getDeviceLock())
                        {
                            addCallObserverInternal(observer);
                        }
                    }
                }
            }
            else
            {
                provider.getExHandler().handle(this, new PlatformExceptionImpl("Terminal is not in Provider's domain."));
            }
        }

        /// <summary>
        /// Returns an array copy made under the list lock, or null when the list is empty.
        /// </summary>
        public javax.telephony.CallObserver[] getCallObservers()
        {
            javax.telephony.CallObserver[] observers = null;
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: getCallObservers()").toString());
            }
            lock (callObservers)
            {
                if (callObservers.size() > 0)
                {
                    observers = new javax.telephony.CallObserver[callObservers.size()];
                    callObservers.copyInto(observers);
                }
            }
            return observers;
        }

        /// <summary>
        /// Removal and the release steps run inside one hold of the chosen lock; no domain or
        /// restriction check is made.
        /// </summary>
        public void removeCallObserver(javax.telephony.CallObserver observer)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: removeCallObserver(").append(observer).append(")").toString());
            }
            if (observer != null)
            {
                if (hasSharedLines())
                {
                    lock (provider.getICCNProvider().getSharedlineLock())
                    {
                        removeCallObserverInternal(observer);
                        releaseAfterCallObserverRemoved();
                    }
                }
                else
                {
                    lock (device.getDeviceLock())
                    {
                        removeCallObserverInternal(observer);
                        releaseAfterCallObserverRemoved();
                    }
                }
            }
        }

        /// <summary>
        /// String form of sendData: the text is encoded, and the reply decoded, with the
        /// default-charset conversions of Java String.
        /// </summary>
        public virtual string sendData(string data)
        {
            return java.lang.String.newhelper(sendData(java.lang.String.instancehelper_getBytes(data)));
        }

        /// <summary>
        /// Only a filter of the concrete implementation type is accepted; anything else, including
        /// null, returns silently. The old and new settings are traced, and the DND-changed flag is
        /// applied first through updateDNDFilter. If the held filter then still differs from the
        /// new one, its settings are copied in and, while the device is open, pushed to the device.
        /// </summary>
        public virtual void setFilter(com.calranex.jtapi.extensions.CalranexTermEvFilter newFilter)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: setFilter()").toString());
            }
            if (!(newFilter is CalranexTermEvFilterImpl))
            {
                return;
            }
            if (provider.jtapiDebugTraceEnabled())
            {
                if (filter != null)
                {
                    provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]setFilter(): Terminal Filter (OLD): deviceDataEnabled=").append(filter.getDeviceDataEnabled()).append(", buttonPressedEnabled=").append(filter.getButtonPressedEnabled()).append(", rtpEventsEnabled=").append(filter.getRTPEventsEnabled()).append(", snapshotEnabled=").append(filter.getSnapshotEnabled()).append(", rtpKeyEventsEnabled=").append(filter.getRTPKeyEventsEnabled()).append(", activeStatusEnabled=").append(filter.getDeviceStateActiveEvFilter()).append(", holdStatusEnabled=").append(filter.getDeviceStateHeldEvFilter()).append(", alertingStatusEnabled=").append(filter.getDeviceStateAlertingEvFilter()).append(", idleStatusEnabled=").append(filter.getDeviceStateIdleEvFilter()).append(", whisperStatusEnabled=").append(filter.getDeviceStateWhisperEvFilter()).append(", dndStatusEnabled=").append(filter.getDNDChangedEvFilter()).append(", dndOptionEnabled=").append(filter.getDNDOptionChangedEvFilter()).toString());
                }
                if (newFilter != null)
                {
                    provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]setFilter(): Terminal Filter (NEW): deviceDataEnabled=").append(newFilter.getDeviceDataEnabled()).append(", buttonPressedEnabled=").append(newFilter.getButtonPressedEnabled()).append(", rtpEventsEnabled=").append(newFilter.getRTPEventsEnabled()).append(", snapshotEnabled=").append(newFilter.getSnapshotEnabled()).append(", rtpKeyEventsEnabled=").append(newFilter.getRTPKeyEventsEnabled()).append(", activeStatusEnabled=").append(newFilter.getDeviceStateActiveEvFilter()).append(", holdStatusEnabled=").append(newFilter.getDeviceStateHeldEvFilter()).append(", alertingStatusEnabled=").append(newFilter.getDeviceStateAlertingEvFilter()).append(", idleStatusEnabled=").append(newFilter.getDeviceStateIdleEvFilter()).append(", whisperStatusEnabled=").append(newFilter.getDeviceStateWhisperEvFilter()).append(", dndStatusEnabled=").append(newFilter.getDNDChangedEvFilter()).append(", dndOptionEnabled=").append(newFilter.getDNDOptionChangedEvFilter()).toString());
                }
            }
            updateDNDFilter(newFilter);
            if (filter != null && !filter.Equals((object)newFilter))
            {
                filter.copyFrom(newFilter);
                if (isOpen())
                {
                    updateDeviceEventFilter();
                }
            }
        }

        /// <summary>
        /// Hands out cloneFilter() of the held filter, not the held object that setFilter updates
        /// in place.
        /// </summary>
        public virtual com.calranex.jtapi.extensions.CalranexTermEvFilter getFilter()
        {
            return filter.cloneFilter();
        }

        /// <summary>
        /// Asks the device for a snapshot and waits for SnapshotCompletedEvent; the terminal must
        /// be in service. The condition is created before the request, so a completion that arrives
        /// during device.createSnapshot still finds it. Request failures are reported the same way
        /// as in sendData. If the handler throws, requested stays false and the finally block
        /// clears the condition before the exception leaves.
        /// </summary>
        public virtual void createSnapshot()
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: createSnapshot()").toString());
            }
            assertInService();
            bool requested = false;
            try
            {
                snapshotCondition = new com.calranex.cti.util.Condition();
                try
                {
                    device.createSnapshot();
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    if (e is com.calranex.cti.client.CCNException)
                    {
                        int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                        if (hresult == -1932787686 || hresult == -1932787593)
                        {
                            provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
                        }
                        provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                    }
                    else
                    {
                        provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                    }
                }
                requested = true;
            }
            finally
            {
                if (!requested)
                {
                    snapshotCondition = null;
                }
            }
            try
            {
                // The wait is on the condition set up before the request, bounded by the
                // provider's post-condition timeout. An unmet condition is reported as a platform
                // exception. The finally block always removes the condition so later completions
                // are not counted.
                snapshotCondition.waitTrue(provider.getJtapiPostConditionTimeoutMillis());
                if (!snapshotCondition.test())
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of createSnapshot()"));
                }
            }
            finally
            {
                snapshotCondition = null;
            }
        }

        public javax.telephony.capabilities.TerminalCapabilities getTerminalCapabilities(javax.telephony.Terminal terminal, javax.telephony.Address address)
        {
            return getCapabilities();
        }

        /// <summary>
        /// The terminal's string form is just its name.
        /// </summary>
        public sealed override string toString()
        {
            return getName();
        }

        /// <summary>
        /// Same value as getState: 1 when in service, 0 otherwise.
        /// </summary>
        public virtual int getRegistrationState()
        {
            return getState();
        }

        /// <summary>
        /// Returns the value DeviceInService cached; like getLocale below, it requires the terminal
        /// to be in service.
        /// </summary>
        public virtual int getSupportedEncoding()
        {
            assertInService();
            return supportedEncoding;
        }

        public virtual int getLocale()
        {
            assertInService();
            return locale;
        }

        /// <summary>
        /// Read from the device on each call, after the in-service check.
        /// </summary>
        public virtual string getAltScript()
        {
            assertInService();
            return device.getAltScript();
        }

        public virtual int getProtocol()
        {
            return device.getProtocol();
        }

        /// <summary>
        /// Device-closed callback. The open flag is cleared first, and both mappings are computed
        /// from the same reason. For reasons 6, 7, 8, 10, 11, 15, 19 and 20, only a trace is
        /// written and the state is kept. Any other reason moves an in-service terminal to state 0
        /// and sends an out-of-service event. DeviceRegistrationFailed follows in both cases.
        /// Example: reason 2 gives state 0, cause 1005 and DeviceRegistrationFailed(0); reason 7
        /// gives DeviceRegistrationFailed(7); reason 15 gives DeviceRegistrationFailed(0).
        /// </summary>
        public virtual void DeviceClosed(com.calranex.cti.client.ICCNDevice ccnDevice, int reason)
        {
            open = false;
            int outOfServiceCause = toOutOfServiceCause(reason);
            int failureReason = toRegistrationFailureReason(reason);
            switch (reason)
            {
                case 6:
                case 7:
                case 8:
                case 10:
                case 11:
                case 15:
                case 19:
                case 20:
                    if (provider.jtapiImplDebugTraceEnabled())
                    {
                        provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append(provider).append(" Terminal \"").append(name).append("\" DeviceRegistrationFailed").toString());
                    }
                    break;
                default:
                    if (isInService())
                    {
                        state = 0;
                        deviceOutOfService(outOfServiceCause);
                    }
                    break;
            }
            DeviceRegistrationFailed(failureReason);
        }

        /// <summary>
        /// Acts only on the change out of service: the state becomes 0 and every proxy gets an
        /// event with the mapped cause. Example: reason 6 while in service sends cause 1010; a
        /// second call while out of service does nothing.
        /// </summary>
        public virtual void DeviceOutOfService(com.calranex.cti.client.ICCNDevice ccnDevice, int reason)
        {
            if (isInService())
            {
                state = 0;
                deviceOutOfService(toDeviceOutOfServiceCause(reason));
            }
        }

        /// <summary>
        /// Acts only on the change into service. It stores locale, encoding, DND status and DND
        /// option before the in-service event, so the event carries them. The DND snapshot follows
        /// only if the status differs from the cached one and the DND-changed filter flag is on.
        /// Values reported while the terminal is already in service are dropped.
        /// </summary>
        public virtual void DeviceInService(com.calranex.cti.client.ICCNDevice ccnDevice, int newLocale, int encoding, bool dnd, int newDndOption)
        {
            bool dndChanged = false;
            if (!isInService())
            {
                state = 1;
                locale = newLocale;
                supportedEncoding = encoding;
                if (dndStatus != dnd)
                {
                    dndChanged = true;
                }
                dndStatus = dnd;
                dndOption = newDndOption;
                deviceInService();
                if (dndChanged && filter.getDNDChangedEvFilter())
                {
                    sendDNDSnapshotEvent();
                }
            }
        }

        /// <summary>
        /// Only traced; no event is raised.
        /// </summary>
        public virtual void DeviceSoftKeyPressed(com.calranex.cti.client.ICCNDevice ccnDevice, int softKey, com.calranex.cti.client.ICCNCall ccnCall)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" DeviceSoftKeyPressed").toString());
            }
        }

        /// <summary>
        /// Wraps the data bytes in one terminal data event for every proxy.
        /// </summary>
        public virtual void DeviceDataEvent(com.calranex.cti.client.ICCNDevice ccnDevice, byte[] data, int value)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" DeviceDataEvent").toString());
            }
            ArrayList events = new ArrayList();
            CalranexTermDataEvImpl dataEvent = new CalranexTermDataEvImpl(this, data);
            dataEvent.markNewMetaEvent();
            events.addElement(dataEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            dispatchEvent(eventSet);
        }

        /// <summary>
        /// Returns a constant false, and DeviceModeChanged below has an empty body. The
        /// feature-button, lamp, ring and display pairs further down follow the same pattern.
        /// </summary>
        public virtual bool getDeviceModeChangedEnabled()
        {
            return false;
        }

        public virtual void DeviceModeChanged(com.calranex.cti.client.ICCNDevice ccnDevice, int mode)
        {
        }

        /// <summary>
        /// Follows the button-pressed flag of the held filter; KeyPressed itself dispatches without
        /// checking that flag.
        /// </summary>
        public virtual bool getKeyPressedEnabled()
        {
            return filter.getButtonPressedEnabled();
        }

        /// <summary>
        /// Dispatches one button-pressed event with the key code to every proxy.
        /// </summary>
        public virtual void KeyPressed(com.calranex.cti.client.ICCNDevice ccnDevice, int key)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" KeyPressed").toString());
            }
            ArrayList events = new ArrayList();
            CalranexTermButtonPressedEvImpl buttonEvent = new CalranexTermButtonPressedEvImpl(this, key);
            buttonEvent.markNewMetaEvent();
            events.addElement(buttonEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            dispatchEvent(eventSet);
        }

        public virtual bool getFeatureButtonPressedEnabled()
        {
            return false;
        }

        public virtual void FeatureButtonPressed(com.calranex.cti.client.ICCNDevice ccnDevice, int feature, int value)
        {
        }

        public virtual bool getLampModeChangedEnabled()
        {
            return false;
        }

        public virtual void LampModeChanged(com.calranex.cti.client.ICCNDevice ccnDevice, int lamp, int mode, int value)
        {
        }

        public virtual bool getRingModeChangedEnabled()
        {
            return false;
        }

        public virtual void RingModeChanged(com.calranex.cti.client.ICCNDevice ccnDevice, int ringMode)
        {
        }

        public virtual bool getDisplayChangedEnabled()
        {
            return false;
        }

        public virtual void DisplayChanged(com.calranex.cti.client.ICCNDevice ccnDevice, string text)
        {
        }

        /// <summary>
        /// The start and stop getters for transmission and reception all return the filter's RTP
        /// events flag, and the two key getters return its RTP key events flag.
        /// </summary>
        public virtual bool getStartTransmissionEnabled()
        {
            return filter.getRTPEventsEnabled();
        }

        public bool getStopTransmissionEnabled()
        {
            return filter.getRTPEventsEnabled();
        }

        public virtual bool getStartReceptionEnabled()
        {
            return filter.getRTPEventsEnabled();
        }

        public bool getStopReceptionEnabled()
        {
            return filter.getRTPEventsEnabled();
        }

        public bool getTransmissionKeyEnabled()
        {
            return filter.getRTPKeyEventsEnabled();
        }

        public bool getReceptionKeyEnabled()
        {
            return filter.getRTPKeyEventsEnabled();
        }

        public bool getSnapshotEnabled()
        {
            return filter.getSnapshotEnabled();
        }

        /// <summary>
        /// Reports the event filter flag, not a filter setting.
        /// </summary>
        public bool getDeviceSoftKeyPressedEnabled()
        {
            return eventFilterEnabled;
        }

        public bool getDeviceDataEnabled()
        {
            return filter.getDeviceDataEnabled();
        }

        public virtual bool getOpenLogicalChannelEnabled()
        {
            return false;
        }

        public virtual bool getDeviceOpenMediaPortForCallEnabled()
        {
            return false;
        }

        /// <summary>
        /// The media resource and media connection getters return false, and their handlers further
        /// down have empty bodies.
        /// </summary>
        public virtual bool getMediaResourceAllocatedEnabled()
        {
            return false;
        }

        public virtual bool getMediaResourceDeallocatedEnabled()
        {
            return false;
        }

        public virtual bool getMediaResourceUpdatedEnabled()
        {
            return false;
        }

        public virtual bool getMediaConnectionAddedEnabled()
        {
            return false;
        }

        public virtual bool getMediaConnectionRemovedEnabled()
        {
            return false;
        }

        public virtual bool getExistingMediaResourceEnabled()
        {
            return false;
        }

        public virtual bool getExistingMediaResourceCompletedEnabled()
        {
            return false;
        }

        /// <summary>
        /// Builds an RTP handle from the call ID, the device call and this terminal, and dispatches
        /// a logical-channel event with the media parameters to every proxy. A null device call is
        /// only traced; the handle and event are still built with it.
        /// </summary>
        public virtual void CallOpenLogicalChannel(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.CCNCallID callId, com.calranex.cti.client.ICCNCall ccnCall, int payloadType, int packetSize, int mediaConnectionMode, int ipAddressingMode, bool rtpRequired)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append("  CallOpenLogicalChannel : MediaConnectionMode =").append(mediaConnectionMode).append(" MediaIPAddressingMode =").append(ipAddressingMode).append(" IsRTPRequired =").append(rtpRequired).toString());
            }
            if (ccnCall == null && provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace("CallOpenLoginalChannel ccnCall is null ");
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexMediaOpenLogicalChannelEvImpl channelEvent = new CalranexMediaOpenLogicalChannelEvImpl(this, handle, payloadType, packetSize, mediaConnectionMode, ipAddressingMode, rtpRequired);
            channelEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(channelEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Same shape as CallOpenLogicalChannel, carrying only the IP addressing mode.
        /// </summary>
        public virtual void DeviceOpenMediaPortForCall(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.CCNCallID callId, com.calranex.cti.client.ICCNCall ccnCall, int ipAddressingMode)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append("  DeviceOpenMediaPortForCall :  MediaIPAddressingMode =").append(ipAddressingMode).toString());
            }
            if (ccnCall == null && provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace("DeviceOpenMediaPortForCall ccnCall is null ");
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexMediaOpenIPPortEvImpl portEvent = new CalranexMediaOpenIPPortEvImpl(this, handle, ipAddressingMode);
            portEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(portEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// The JTAPI call ID is looked up through the provider's call factory by the device call's
        /// global ID; it stays null when the device call is null or unknown to the factory. The
        /// remote address goes through InetAddress.getByName, which needs no lookup for a literal
        /// IP but may query DNS for a host name. An UnknownHostException is traced, and the
        /// properties are then built with a null address.
        /// </summary>
        public virtual void StartTransmission(com.calranex.cti.client.ICCNDevice ccnDevice, string remoteAddress, int port, int packetSize, int payloadType, int precedence, bool silenceSuppression, int maxFramesPerPacket, int bitRate, com.calranex.cti.client.ICCNCall ccnCall, string localAddress, int localPort, com.calranex.cti.client.CCNCallID callId, int mediaConnectionMode)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append("  StartTransmission").append(" MediaConnectionMode:").append(mediaConnectionMode).toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            java.net.InetAddress address = null;
            try
            {
                address = java.net.InetAddress.getByName(remoteAddress);
            }
            catch (java.net.UnknownHostException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
            // The stored output properties are replaced before the event is built, so
            // getRTPOutputProperties returns these settings until StopTransmission clears them.
            rtpOutputProperties = new RTPOutputProperties(address, port, packetSize, payloadType, precedence, silenceSuppression, maxFramesPerPacket, bitRate);
            CalranexRTPOutputStartedEvImpl.cqx();
            CalranexRTPOutputStartedEvImpl startedEvent = new CalranexRTPOutputStartedEvImpl(this, rtpOutputProperties, calranexCallId, handle, mediaConnectionMode);
            startedEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(startedEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// The event is built before the output properties are cleared; from then on
        /// getRTPOutputProperties throws until the next StartTransmission.
        /// </summary>
        public void StopTransmission(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNCall ccnCall, string address, int port, com.calranex.cti.client.CCNCallID callId, int mediaConnectionMode)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append(" StopTransmission").append(" MediaConnectionMode:").append(mediaConnectionMode).toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexRTPOutputStoppedEvImpl stoppedEvent = new CalranexRTPOutputStoppedEvImpl(this, calranexCallId, handle, mediaConnectionMode);
            stoppedEvent.markNewMetaEvent();
            rtpOutputProperties = null;
            ArrayList events = new ArrayList();
            events.addElement(stoppedEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Mirrors StartTransmission for reception: it resolves the local address instead of the
        /// remote one and stores the input properties.
        /// </summary>
        public virtual void StartReception(com.calranex.cti.client.ICCNDevice ccnDevice, string localAddress, int port, int packetSize, int payloadType, bool silenceSuppression, int bitRate, com.calranex.cti.client.ICCNCall ccnCall, string remoteAddress, int remotePort, com.calranex.cti.client.CCNCallID callId, int mediaConnectionMode)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append(" StartReception").append(" MediaConnectionMode:").append(mediaConnectionMode).toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            java.net.InetAddress address = null;
            try
            {
                address = java.net.InetAddress.getByName(localAddress);
            }
            catch (java.net.UnknownHostException e)
            {
                provider.errorTrace(new java.lang.StringBuffer().append("Caught Exception = ").append(e).toString());
            }
            rtpInputProperties = new RTPInputProperties(address, port, packetSize, payloadType, silenceSuppression, bitRate);
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexRTPInputStartedEvImpl.cqu();
            CalranexRTPInputStartedEvImpl startedEvent = new CalranexRTPInputStartedEvImpl(this, rtpInputProperties, calranexCallId, handle, mediaConnectionMode);
            startedEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(startedEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Clears the input properties after building the event, so getRTPInputProperties throws
        /// until the next StartReception.
        /// </summary>
        public void StopReception(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNCall ccnCall, string address, int port, com.calranex.cti.client.CCNCallID callId, int mediaConnectionMode)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append(" StopReception").append(" MediaConnectionMode:").append(mediaConnectionMode).toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexRTPInputStoppedEvImpl stoppedEvent = new CalranexRTPInputStoppedEvImpl(this, calranexCallId, handle, mediaConnectionMode);
            stoppedEvent.markNewMetaEvent();
            rtpInputProperties = null;
            ArrayList events = new ArrayList();
            events.addElement(stoppedEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Key details are copied into a MediaEncryptionKeyInfo only when result is 0. For any
        /// other result, the event carries a null key info together with the result code.
        /// </summary>
        public virtual void TransmissionKey(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNCall ccnCall, com.calranex.cti.client.CCNCallID callId, int result, com.calranex.cti.client.CCNMediaEncryptionKeyInfo keyInfo)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append("  TransmissionKey").toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            MediaEncryptionKeyInfo encryptionKeyInfo = null;
            if (result == 0)
            {
                encryptionKeyInfo = new MediaEncryptionKeyInfo(keyInfo.getAlgorithmID(), keyInfo.getKeyLength(), keyInfo.getSaltLength(), keyInfo.getKey(), keyInfo.getSalt(), keyInfo.getIsMKIPresent(), keyInfo.getKeyDerivationRate());
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexRTPOutputKeyEvImpl keyEvent = new CalranexRTPOutputKeyEvImpl(this, calranexCallId, handle, result, encryptionKeyInfo);
            keyEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(keyEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Reception counterpart of TransmissionKey, with the same rule for result 0.
        /// </summary>
        public virtual void ReceptionKey(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.ICCNCall ccnCall, com.calranex.cti.client.CCNCallID callId, int result, com.calranex.cti.client.CCNMediaEncryptionKeyInfo keyInfo)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append(ccnCall).append(" On Device:").append(ccnDevice).append("  ReceptionKey").toString());
            }
            com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
            if (ccnCall != null)
            {
                CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                if (call != null)
                {
                    calranexCallId = call.getCallID();
                }
            }
            MediaEncryptionKeyInfo encryptionKeyInfo = null;
            if (result == 0)
            {
                encryptionKeyInfo = new MediaEncryptionKeyInfo(keyInfo.getAlgorithmID(), keyInfo.getKeyLength(), keyInfo.getSaltLength(), keyInfo.getKey(), keyInfo.getSalt(), keyInfo.getIsMKIPresent(), keyInfo.getKeyDerivationRate());
            }
            RTPHandleImpl handle = new RTPHandleImpl(callId, ccnCall, this);
            CalranexRTPInputKeyEvImpl keyEvent = new CalranexRTPInputKeyEvImpl(this, calranexCallId, handle, result, encryptionKeyInfo);
            keyEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(keyEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Converts each security indicator into one that holds a JTAPI call ID, the device call
        /// ID, a new RTP handle and the indicator value. The array is created on the first loop
        /// pass, so null or empty input puts a null array in the event, never an empty one.
        /// </summary>
        public virtual void SnapshotEvent(com.calranex.cti.client.ICCNDevice ccnDevice, com.calranex.cti.client.CCNMediaCallSecurityIndicator[] ccnIndicators)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("Device:").append(ccnDevice).append("  SnapshotEvent").toString());
            }
            MediaCallSecurityIndicatorImpl[] indicators = null;
            if (ccnIndicators != null)
            {
                for (int index = 0; index < ccnIndicators.Length; index++)
                {
                    if (indicators == null)
                    {
                        indicators = new MediaCallSecurityIndicatorImpl[ccnIndicators.Length];
                    }
                    com.calranex.jtapi.extensions.CalranexCallID calranexCallId = null;
                    com.calranex.cti.client.ICCNCall ccnCall = ccnIndicators[index].getCCNCall();
                    if (ccnCall != null)
                    {
                        CallImpl call = provider.Get_callFactory().getCall(ccnCall.getGlobalCallID());
                        if (call != null)
                        {
                            calranexCallId = call.getCallID();
                        }
                    }
                    indicators[index] = new MediaCallSecurityIndicatorImpl(calranexCallId, ccnIndicators[index].getCCNCallID(), new RTPHandleImpl(ccnIndicators[index].getCCNCallID(), ccnIndicators[index].getCCNCall(), this), ccnIndicators[index].getSecurityIndicator());
                }
            }
            CalranexTermSnapshotEvImpl snapshotEvent = new CalranexTermSnapshotEvImpl(this, indicators);
            snapshotEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(snapshotEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Releases a waiting createSnapshot when one is pending, and in every case dispatches a
        /// snapshot-completed event to every proxy.
        /// </summary>
        public virtual void SnapshotCompletedEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("Device:").append(ccnDevice).append("  SnapshotCompletedEvent").toString());
            }
            if (snapshotCondition != null)
            {
                snapshotCondition.set();
            }
            CalranexTermSnapshotCompletedEvImpl completedEvent = new CalranexTermSnapshotCompletedEvImpl(this);
            completedEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(completedEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        public virtual void MediaResourceAllocated(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, string resourceName, int resourceType, byte[] data, int port, int capability, int mode)
        {
        }

        public virtual void MediaResourceDeallocated(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, int reason)
        {
        }

        public virtual void MediaResourceUpdated(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, int resourceType, byte[] data, int port, int mode)
        {
        }

        public virtual void MediaConnectionAdded(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, int connectionId, int mode)
        {
        }

        public virtual void MediaConnectionRemoved(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, int connectionId, int mode)
        {
        }

        public virtual void ExistingMediaResource(com.calranex.cti.client.ICCNDevice ccnDevice, int resourceId, int resourceType, string resourceName, int port, byte[] data, int mode, int[] connections)
        {
        }

        public virtual void ExistingMediaResourceCompleted(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
        }

        /// <summary>
        /// Requires the terminal to be in service. With no stored input properties, it throws
        /// InvalidStateExceptionImpl directly rather than through the handler. The result is a new
        /// RTPInputProperties built from the stored one.
        /// </summary>
        public virtual com.calranex.jtapi.extensions.CalranexRTPInputProperties getRTPInputProperties()
        {
            assertInService();
            if (rtpInputProperties == null)
            {
                throw new InvalidStateExceptionImpl((object)null, 5, 69, "no active TerminalConnection");
            }
            return new RTPInputProperties(rtpInputProperties);
        }

        /// <summary>
        /// Output counterpart of getRTPInputProperties, with the same checks.
        /// </summary>
        public virtual com.calranex.jtapi.extensions.CalranexRTPOutputProperties getRTPOutputProperties()
        {
            assertInService();
            if (rtpOutputProperties == null)
            {
                throw new InvalidStateExceptionImpl((object)null, 5, 69, "no active TerminalConnection");
            }
            return new RTPOutputProperties(rtpOutputProperties);
        }

        /// <summary>
        /// Retrieves a parked call onto the given address of this terminal and returns the new
        /// terminal connection. The address must be non-null and in this terminal's list, or
        /// InvalidArgumentException is thrown directly; after that the terminal must be in service.
        /// A new global call ID and call are created, and the call gets a counted condition and
        /// this terminal as consult initiator before the line's UnPark request.
        /// </summary>
        public javax.telephony.TerminalConnection unPark(javax.telephony.Address address, string parkedNumber)
        {
            if (address != null && provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: unPark ").append(address.getName()).append(",").append(parkedNumber).append(" :Partition : ").append(((com.calranex.jtapi.extensions.CalranexAddress)address).getPartition()).toString());
            }
            if (address == null || !addresses.contains(address))
            {
                string message = address == null ? "Address is null" : new java.lang.StringBuffer().append(address.getName()).append(" :Partition : ").append(((com.calranex.jtapi.extensions.CalranexAddress)address).getPartition()).append("not on this terminal").toString();
                throw new javax.telephony.InvalidArgumentException(message);
            }
            assertInService();
            com.calranex.cti.client.CCNGlobalCallID globalCallId = null;
            CallImpl call = null;
            com.calranex.cti.util.CountedCondition condition = new com.calranex.cti.util.CountedCondition();
            try
            {
                try
                {
                    globalCallId = provider.getICCNProvider().CreateGlobalCallID();
                    call = provider.Get_callFactory().createCall(globalCallId);
                    call.m_conditionTermConnsReady = condition;
                    call.m_consultInitiatorTerminal = this;
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    // Failure to create the ID or the call is reported as a resource-unavailable
                    // exception; the code after it runs only if the handler returns.
                    provider.getExHandler().handle(this, new ResourceUnavailableExceptionImpl(0, new java.lang.StringBuffer().append("Caught exception while creating GlobalCallID in unPark(): ").append(e).toString()));
                }
                try
                {
                    IntraProviderAddress intraAddress = (IntraProviderAddress)address;
                    com.calranex.cti.client.ICCNLine line = intraAddress.getLine((javax.telephony.Terminal)this);
                    if (line == null)
                    {
                        provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append(intraAddress.getName()).append(":").append(intraAddress.getPartition()).append(" not on terminal").append(getName()).toString()));
                    }
                    line.UnPark(globalCallId, line.getName(), parkedNumber);
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    // Three listed codes are first reported as an invalid state. Any CCNException
                    // then reaches a platform exception report with the decoded description and
                    // code.
                    if (e is com.calranex.cti.client.CCNException)
                    {
                        int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                        bool invalidState = hresult == -1932787707 || hresult == -1932787703 || hresult == -1932787643;
                        if (invalidState)
                        {
                            provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 2, getState(), JTAPIDecoder.getErrorDescription(hresult)));
                        }
                        if (invalidState || hresult == -1932787467)
                        {
                            provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                        }
                        provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                    }
                    else
                    {
                        provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                    }
                }
                // Waits up to the post-condition timeout for the counted condition to reach 1. If
                // it did not, and the wait was interrupted with the initial cause, the method
                // returns null without reporting. Any other shortfall is reported as a timeout
                // platform exception.
                long timeout = provider.getJtapiPostConditionTimeoutMillis();
                condition.waitForCount(1, timeout);
                if (condition.test() < 1)
                {
                    if (condition.interrupted())
                    {
                        if (provider.jtapiDebugTraceEnabled())
                        {
                            provider.jtapiDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("] copyTermConnsAddedSemaphore interrupted in redirect").toString());
                        }
                        if (condition.getCause() == com.calranex.cti.util.CountedCondition.INITIAL_CAUSE)
                        {
                            return null;
                        }
                        provider.getExHandler().handle(this, new PlatformExceptionImpl("Timeout - Could not meet post conditions of unPark()"));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl("Timeout - Could not meet post conditions of unPark()"));
                }
                // Searches a snapshot of this terminal's connections for the first one whose call
                // equals the new call and returns it, or null if none matches. With no connections
                // at all, a platform exception is reported and null is returned.
                javax.telephony.TerminalConnection[] connections = getTerminalConnections();
                if (connections != null && connections.Length >= 1)
                {
                    javax.telephony.TerminalConnection found = null;
                    for (int index = 0; index < connections.Length; index++)
                    {
                        if (connections[index] != null && connections[index].getConnection() != null && connections[index].getConnection().getCall() != null && connections[index].getConnection().getCall().Equals(call))
                        {
                            found = connections[index];
                            break;
                        }
                    }
                    return found;
                }
                provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of unPark()"));
                return null;
            }
            finally
            {
                // Cleanup runs only if the call still holds this very condition object. The
                // condition and the initiator are detached, and a call still in state 32 is moved
                // to state 34.
                if (call != null && condition.Equals(call.m_conditionTermConnsReady))
                {
                    call.m_conditionTermConnsReady = null;
                    call.m_consultInitiatorTerminal = null;
                    if (call.getState() == 32)
                    {
                        call.setState(34);
                    }
                }
            }
        }

        /// <summary>
        /// Held connection and held call lists: add appends, remove drops only entries that are
        /// present, and the getters return array copies, or null when empty.
        /// </summary>
        internal void addHeldTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            lock (heldTerminalConnections)
            {
                heldTerminalConnections.addElement(connection);
            }
        }

        internal void removeHeldTerminalConnection(javax.telephony.TerminalConnection connection)
        {
            lock (heldTerminalConnections)
            {
                if (heldTerminalConnections.contains(connection))
                {
                    heldTerminalConnections.removeElement(connection);
                }
            }
        }

        public javax.telephony.TerminalConnection[] getHeldTermConns()
        {
            javax.telephony.TerminalConnection[] connections = null;
            lock (heldTerminalConnections)
            {
                if (heldTerminalConnections.size() > 0)
                {
                    connections = new javax.telephony.TerminalConnection[heldTerminalConnections.size()];
                    heldTerminalConnections.copyInto(connections);
                }
            }
            return connections;
        }

        internal void addHeldCall(CallImpl call)
        {
            lock (heldCalls)
            {
                heldCalls.addElement(call);
            }
        }

        internal void removeHeldCall(CallImpl call)
        {
            lock (heldCalls)
            {
                if (heldCalls.contains(call))
                {
                    heldCalls.removeElement(call);
                }
            }
        }

        public CallImpl[] getHeldCalls()
        {
            CallImpl[] calls = null;
            lock (heldCalls)
            {
                if (heldCalls.size() > 0)
                {
                    calls = new CallImpl[heldCalls.size()];
                    heldCalls.copyInto(calls);
                }
            }
            return calls;
        }

        public virtual bool getDeviceStateWhisperEventFilter()
        {
            return filter.getDeviceStateWhisperEvFilter();
        }

        /// <summary>
        /// Each state callback stores its code and dispatches the matching event to every proxy
        /// without checking the device-state filter flags; only sendSnapShotDeviceStateEvent
        /// applies those. The codes are: active 1, held 3, alerting 2, idle 0, whisper 5.
        /// </summary>
        public virtual void DeviceStateActiveEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("Device:").append(ccnDevice).append(" DeviceStateActiveEvent").toString());
            }
            deviceState = 1;
            CalranexTermDeviceStateActiveEvImpl stateEvent = new CalranexTermDeviceStateActiveEvImpl(this);
            stateEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(stateEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        public virtual void DeviceStateHeldEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("Device:").append(ccnDevice).append(" DeviceStateHeldEvent").toString());
            }
            deviceState = 3;
            CalranexTermDeviceStateHeldEvImpl stateEvent = new CalranexTermDeviceStateHeldEvImpl(this);
            stateEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(stateEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        public virtual void DeviceStateAlertingEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("Device:").append(ccnDevice).append(" DeviceStateAlertingEvent").toString());
            }
            deviceState = 2;
            CalranexTermDeviceStateAlertingEvImpl stateEvent = new CalranexTermDeviceStateAlertingEvImpl(this);
            stateEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(stateEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        public virtual void DeviceStateIdleEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("On Device:").append(ccnDevice).append(" DeviceStateIdleEvent").toString());
            }
            deviceState = 0;
            CalranexTermDeviceStateIdleEvImpl stateEvent = new CalranexTermDeviceStateIdleEvImpl(this);
            stateEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(stateEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        public virtual void DeviceStateWhisperEvent(com.calranex.cti.client.ICCNDevice ccnDevice)
        {
            if (provider.ctiDebugTraceEnabled())
            {
                provider.ctiDebugTrace(new java.lang.StringBuffer().append("On Device:").append(ccnDevice).append(" DeviceStateWhisperEvent").toString());
            }
            deviceState = 5;
            CalranexTermDeviceStateWhisperEvImpl stateEvent = new CalranexTermDeviceStateWhisperEvImpl(this);
            stateEvent.markNewMetaEvent();
            ArrayList events = new ArrayList();
            events.addElement(stateEvent);
            dispatchEvent(new JtapiTerminalEventSet(events.elements()));
        }

        /// <summary>
        /// Refreshes the cached state from the device after the in-service check. Failures are
        /// reported the same way as in sendData; if the handler returns, the previous cached value
        /// is returned.
        /// </summary>
        public virtual int getDeviceState()
        {
            assertInService();
            try
            {
                deviceState = device.getDeviceState();
                if (provider.jtapiDebugTraceEnabled())
                {
                    provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: getDeviceState() ").append("  returns DeviceState = ").append(deviceState).toString());
                }
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (e is com.calranex.cti.client.CCNException)
                {
                    int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                    if (hresult == -1932787686 || hresult == -1932787593)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                }
                else
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                }
            }
            return deviceState;
        }

        /// <summary>
        /// Route terminals are refused through the handler, and then the terminal must be in
        /// service. A new condition is created for every request. A status that differs from the
        /// cached one is sent to the device; a status equal to the cached one is reported as an
        /// invalid state. The call then waits up to the post-condition timeout for DNDChanged to
        /// set the condition.
        /// </summary>
        public virtual void setDNDStatus(bool enable)
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: setDNDStatus (").append(enable).append(")").toString());
            }
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal)
            {
                provider.getExHandler().handle(this, new PlatformExceptionImpl(" Feature not implemented on this device"));
            }
            assertInService();
            try
            {
                dndCondition = new com.calranex.cti.util.Condition();
                if (dndStatus != enable)
                {
                    device.SetDNDStatus(enable);
                }
                else
                {
                    provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), new java.lang.StringBuffer().append("DND status with value ").append(enable).append(" is already set").toString()));
                }
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (e is com.calranex.cti.client.CCNException)
                {
                    int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                    if (hresult == -1932787686 || hresult == -1932787593)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                }
                else
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                }
            }
            long timeout = provider.getJtapiPostConditionTimeoutMillis();
            if (dndCondition != null)
            {
                dndCondition.waitTrue(timeout);
            }
            // An interrupt from an out-of-service event carries its cause. Any cause other than
            // the initial one is reported together with that cause, while the initial cause ends
            // the call silently. A plain timeout is reported without a cause.
            if (dndCondition != null && !dndCondition.test())
            {
                if (dndCondition.interrupted())
                {
                    if (provider.jtapiDebugTraceEnabled())
                    {
                        provider.jtapiDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("] dndCondition is interrupted ").toString());
                    }
                    if (dndCondition.getCause() != com.calranex.cti.util.CountedCondition.INITIAL_CAUSE)
                    {
                        provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of setDNDStatus()", dndCondition.getCause()));
                    }
                }
                else
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl("Could not meet post conditions of setDNDStatus()"));
                }
            }
        }

        /// <summary>
        /// Makes the same route-terminal and in-service checks, then replaces the cached status
        /// with the device's answer; the device call is not wrapped in exception handling.
        /// </summary>
        public virtual bool getDNDStatus()
        {
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal)
            {
                provider.getExHandler().handle(this, new PlatformExceptionImpl(" Feature not implemented on this device"));
            }
            assertInService();
            dndStatus = device.GetDNDStatus();
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("] getDNDStatus= ").append(dndStatus).toString());
            }
            return dndStatus;
        }

        /// <summary>
        /// Refreshes the cached option from the device. The two not-in-service codes are reported
        /// as an invalid state with state 0. Those two codes and one more are reported as an
        /// invalid state with the description and code. Every CCNException then reaches a platform
        /// exception report. Each later report runs only if the handler returned, and the cached
        /// option is returned last.
        /// </summary>
        public virtual int getDNDOption()
        {
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal)
            {
                provider.getExHandler().handle(this, new PlatformExceptionImpl(" Feature not implemented on this device"));
            }
            assertInService();
            try
            {
                dndOption = device.GetDNDOption();
                if (provider.jtapiDebugTraceEnabled())
                {
                    provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("] getDNDOption= ").append(dndOption).toString());
                }
            }
            catch (System.Exception ex)
            {
                java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (e == null)
                {
                    throw;
                }
                if (e is com.calranex.cti.client.CCNException)
                {
                    int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                    bool notInService = hresult == -1932787686 || hresult == -1932787593;
                    if (hresult != -1932787708 && notInService)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, 0));
                    }
                    if (hresult == -1932787708 || notInService)
                    {
                        provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), JTAPIDecoder.getErrorDescription(hresult), hresult));
                    }
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                }
                else
                {
                    provider.getExHandler().handle(this, new PlatformExceptionImpl(new java.lang.StringBuffer().append("Exception other than CCNException: ").append(e).toString()));
                }
            }
            return dndOption;
        }

        /// <summary>
        /// Sets the setDNDStatus condition on any DND report, even when the value is unchanged. The
        /// cache is updated only on a real change, and the event then goes out only when the
        /// DND-changed filter flag is on. The event uses the two-argument constructor, while the
        /// snapshot events pass cause 110.
        /// </summary>
        public virtual void DNDChanged(com.calranex.cti.client.ICCNDevice ccnDevice, bool dnd)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" DNDChanged ").append("DND filter value ").append(filter.getDNDChangedEvFilter()).toString());
            }
            if (dndCondition != null)
            {
                dndCondition.set();
            }
            if (dndStatus != dnd)
            {
                dndStatus = dnd;
                if (filter.getDNDChangedEvFilter())
                {
                    ArrayList events = new ArrayList();
                    CalranexTermDNDStatusChangedEvImpl dndEvent = new CalranexTermDNDStatusChangedEvImpl(this, dnd);
                    dndEvent.markNewMetaEvent();
                    events.addElement(dndEvent);
                    JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
                    dispatchEvent(eventSet);
                }
            }
        }

        /// <summary>
        /// Stores the option and dispatches a DND option event to every proxy. The option filter
        /// flag is only reported through getDNDOptionChangedEnabled and is not checked here.
        /// </summary>
        public virtual void DNDOptionChanged(com.calranex.cti.client.ICCNDevice ccnDevice, int option)
        {
            if (provider.jtapiImplDebugTraceEnabled())
            {
                provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("Terminal \"").append(name).append("\" DNDOptionChanged ").append("DND Option filter value ").append(filter.getDNDOptionChangedEvFilter()).toString());
            }
            dndOption = option;
            ArrayList events = new ArrayList();
            CalranexTermDNDOptionChangedEvImpl optionEvent = new CalranexTermDNDOptionChangedEvImpl(this, option);
            optionEvent.markNewMetaEvent();
            events.addElement(optionEvent);
            JtapiTerminalEventSet eventSet = new JtapiTerminalEventSet(events.elements());
            dispatchEvent(eventSet);
        }

        /// <summary>
        /// Constant true; the DND-changed filter flag is checked inside DNDChanged instead.
        /// </summary>
        public virtual bool getDNDChangedEnabled()
        {
            return true;
        }

        public virtual bool getDNDOptionChangedEnabled()
        {
            return filter.getDNDOptionChangedEvFilter();
        }

        /// <summary>
        /// When tracing is on, the device is asked twice: once for the trace and once for the
        /// result.
        /// </summary>
        public virtual int getIPAddressingMode()
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("] getIPAddressingMode= ").append(device.getIPAddressingMode()).toString());
            }
            return device.getIPAddressingMode();
        }

        /// <summary>
        /// Derives the login type from the device and the cached username. A visiting device gives
        /// 2, which takes precedence over a username; otherwise a non-empty username gives 1, and
        /// anything else gives 0. The trace runs before the in-service check. Example: a device
        /// that is not visiting, with a non-empty username, gives 1.
        /// </summary>
        public virtual int getLoginType()
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("] getLoginType= ").append(device).toString());
            }
            assertInService();
            int loginType = 0;
            if (device.isVisitingDevice())
            {
                loginType = 2;
            }
            else if (emLoginUsername != null && emLoginUsername.Length > 0)
            {
                loginType = 1;
            }
            return loginType;
        }

        /// <summary>
        /// After the provider state check, route, media and remote terminals are refused outright
        /// with MethodNotSupported. Restricted and unregistered terminals are reported as an
        /// invalid state, and the address comes from the device if the handler returns.
        /// </summary>
        public virtual java.net.InetAddress getIPV4Address()
        {
            provider.assertValidState();
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal || this is com.calranex.jtapi.extensions.CalranexMediaTerminal || this is com.calranex.jtapi.extensions.CalranexRemoteTerminal)
            {
                throw new MethodNotSupportedExceptionImpl("Not supported on Media Terminals and RPs and Remote Terminals");
            }
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.getIPV4Address();
        }

        /// <summary>
        /// Same guards as getIPV4Address.
        /// </summary>
        public virtual java.net.InetAddress getIPV6Address()
        {
            provider.assertValidState();
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal || this is com.calranex.jtapi.extensions.CalranexMediaTerminal || this is com.calranex.jtapi.extensions.CalranexRemoteTerminal)
            {
                throw new MethodNotSupportedExceptionImpl("Not supported on CTIPorts and RPs and Remote Terminals");
            }
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.getIPV6Address();
        }

        /// <summary>
        /// This and the following capability queries share one guard sequence: provider state, then
        /// restriction, then registration, each reported through the handler. The device then
        /// answers for the given option.
        /// </summary>
        public virtual bool canConsultCallRollOver(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canConsultCallRollOver(option);
        }

        public virtual bool canOutBoundCallRollOver(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canOutBoundCallRollOver(option);
        }

        public virtual bool canDirectTransferAcrossLines(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canDirectTransferAcrossLines(option);
        }

        public virtual bool canDirectTransferOnSameLine(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canDirectTransferOnSameLine(option);
        }

        public virtual bool canJoinAcrossLines(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canJoinAcrossLines(option);
        }

        public virtual bool canJoinOnSameLine(int option)
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.canJoinOnSameLine(option);
        }

        /// <summary>
        /// Same guards; the value comes from the device's getRoleOverMode.
        /// </summary>
        public virtual int getRollOverConfig()
        {
            provider.assertValidState();
            if (isRestricted())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is restricted"));
            }
            if (!isRegistered())
            {
                provider.getExHandler().handle(this, new InvalidStateExceptionImpl(this, 3, getState(), "Terminal is not registered"));
            }
            return device.getRoleOverMode();
        }

        /// <summary>
        /// The four pickup wrappers pass types 3, 1, 2 and 0; other pickup and plain pickup send an
        /// empty target.
        /// </summary>
        public virtual com.calranex.jtapi.extensions.CalranexCall directedPickup(javax.telephony.Address address, string target)
        {
            return doPickup(address, 3, target);
        }

        public virtual com.calranex.jtapi.extensions.CalranexCall groupPickup(javax.telephony.Address address, string target)
        {
            return doPickup(address, 1, target);
        }

        public virtual com.calranex.jtapi.extensions.CalranexCall otherPickup(javax.telephony.Address address)
        {
            return doPickup(address, 2, "");
        }

        public virtual com.calranex.jtapi.extensions.CalranexCall pickup(javax.telephony.Address address)
        {
            return doPickup(address, 0, "");
        }

        /// <summary>
        /// Refused for route, media and remote terminals with a fixed code; otherwise it requires
        /// registration rather than service.
        /// </summary>
        public virtual bool isBuiltInBridgeEnabled()
        {
            if (this is com.calranex.jtapi.extensions.CalranexRouteTerminal || this is com.calranex.jtapi.extensions.CalranexMediaTerminal || this is com.calranex.jtapi.extensions.CalranexRemoteTerminal)
            {
                throw new MethodNotSupportedExceptionImpl(-1932787559);
            }
            assertRegisteredState();
            return device.isBuiltInBridgeEnabled();
        }

        /// <summary>
        /// Traces the request and always throws MethodNotSupported with a fixed code.
        /// </summary>
        public virtual void register()
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: register()").toString());
            }
            throw new MethodNotSupportedExceptionImpl(JTAPIDecoder.getErrorDescription(-1932787555), -1932787555);
        }

        /// <summary>
        /// Registers the device again. An open terminal is closed first, closing its lines and then
        /// its device. The device is fetched again from the provider by name, and RegisterDevice is
        /// called with this terminal as observer; success sets registeredExtendByThisJtapi. A
        /// failure is reported as a registration exception through the handler.
        /// </summary>
        public void termRegisterExtend()
        {
            try
            {
                try
                {
                    if (isOpen())
                    {
                        if (provider.jtapiImplDebugTraceEnabled())
                        {
                            provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("(").append(providerId).append(") ").append(this).append(" termRegisterExtend(): close device and lines").toString());
                        }
                        close();
                    }
                    com.calranex.cti.client.ICCNDevice registrationDevice = provider.getCCNDevice(name);
                    registrationDevice.RegisterDevice(this, null, 0, null, 8, 0, null, null, 0);
                    registeredExtendByThisJtapi = true;
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    if (e is com.calranex.cti.client.CCNException)
                    {
                        int hresult = ((com.calranex.cti.client.CCNException)e).getHResult();
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(JTAPIDecoder.getErrorDescription(hresult), hresult));
                    }
                    else
                    {
                        provider.getExHandler().handle(this, new CalranexRegistrationExceptionImpl(new java.lang.StringBuffer().append("Caught CalranexRegistrationException, exception: ").append(e).toString()));
                    }
                }
            }
            catch (com.calranex.jtapi.extensions.CalranexRegistrationException registrationException)
            {
                // A registration exception, whether from the device or raised by the handler,
                // clears the flag and calls tryOpen, which opens the device and lines again if
                // observers still need them. tryOpen failures are traced, and the original
                // exception is then thrown again.
                registeredExtendByThisJtapi = false;
                if (provider.jtapiImplDebugTraceEnabled())
                {
                    provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("(").append(providerId).append(") ").append(this).append(" termRegisterExtend(): CalranexRegistrationException, tryOpen device and lines again").toString());
                }
                try
                {
                    tryOpen();
                }
                catch (System.Exception ex)
                {
                    java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                    if (e == null)
                    {
                        throw;
                    }
                    if (provider.jtapiDebugTraceEnabled())
                    {
                        provider.traceRequest(new java.lang.StringBuffer().append("Caught Exception in TerminalImpl.termRegisterExtend tryOpen: ").append(e).toString());
                    }
                }
                throw registrationException;
            }
        }

        /// <summary>
        /// Synchronized on the instance, but like register it only traces and throws
        /// MethodNotSupported.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void unregister()
        {
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: unregister()").toString());
            }
            throw new MethodNotSupportedExceptionImpl(JTAPIDecoder.getErrorDescription(-1932787555), -1932787555);
        }

        /// <summary>
        /// Returns 0 when there is no device and traces the value.
        /// </summary>
        public virtual int getType()
        {
            int type = 0;
            if (device != null)
            {
                type = device.getType();
            }
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: getType() = ").append(type).toString());
            }
            return type;
        }

        /// <summary>
        /// Returns null when there is no device and traces the value.
        /// </summary>
        public virtual string getTypeName()
        {
            string typeName = null;
            if (device != null)
            {
                typeName = device.getTypeName();
            }
            if (provider.jtapiDebugTraceEnabled())
            {
                provider.traceRequest(new java.lang.StringBuffer().append("[").append(this).append("]Request: getTypeName() = ").append(typeName).toString());
            }
            return typeName;
        }
    }
}
