/*
 * Applies device registration changes on a message thread owned by a Provider. Each message should
 * be a DeviceObserverRegistration. A registered event rebuilds the device's lines and then
 * notifies the observer, and an unregistered event only notifies the observer. A message with no
 * event but with a device refreshes that device's lines and clears its name from the provider's
 * check collection. CCNExceptions during line updates are traced and not rethrown, so one failing
 * device does not stop the thread.
 */
namespace com.calranex.cti.client.implementation
{
	using com.calranex.cti.client;
	using com.calranex.cti.protocol;
	using com.calranex.cti.util;
	using IKVM.Attributes;
	
	[SourceFile("CTQF")]
	internal sealed class DeviceLineUpdateThread:MessageThread
	{
		private readonly Provider enclosing_instance;

		/// <summary>
		/// The thread name is the provider's string form plus a fixed suffix, and the provider's
		/// error and misc-debug trace sinks are handed to the base thread.
		/// </summary>
		internal DeviceLineUpdateThread(Provider provider)
			: base(new System.Text.StringBuilder().Append(provider).Append(" DeviceLineUpdateThread").ToString(), provider.traceModule.error, provider.traceModule.miscDebug)
		{
			enclosing_instance = provider;
		}
		
		protected internal sealed override void  messageReceived(object message)
		{
			if (message is DeviceObserverRegistration)
			{
				DeviceObserverRegistration info = (DeviceObserverRegistration) message;
				Device device = info.dev;
				ICCNProviderEvents obs = info.obs;
				if (info.regUnRegEv != null)
				{
					if (info.regUnRegEv is DeviceRegisteredEvent)
					{
						DeviceRegisteredEvent e = (DeviceRegisteredEvent) info.regUnRegEv;
						
						try
						{
							// Shutdown is checked first, so once the provider is shut down neither
							// the lines nor the observer are touched.
							if (!enclosing_instance.isShutDown)
							{
								//update the device object with the appropriate line info..
								device.getLines();
								device.clearLines(true);
								enclosing_instance.addDeviceLines(device, e);
								// The observer is called only after the lines are rebuilt, and if
								// any step above throws it is not notified at all.
								obs.DeviceRegistered((ICCNDevice) device, e.reason, e.loginUserID.unicodedisplayName, e.registrationType, e.unicodeEnabled, e.deviceInfo.locale, e.ctiControl);
							}
						}
						catch (CCNException ccnEx)
						{
							//just trace
							
							if (ccnEx is TimeoutException)
							{
								if (enclosing_instance.traceModule.ctiImplDebugTraceEnabled())
								{
									enclosing_instance.traceModule.ctiImplDebugTrace((("" + this) + " Timeout exception while device line update: ") + ccnEx);
								}
							}
							else
							{
								if (enclosing_instance.traceModule.ctiImplDebugTraceEnabled())
								{
									enclosing_instance.traceModule.ctiImplDebugTrace((("" + this) + " Caught exception while device line update: ") + ccnEx);
								}
							}
						}
					}
					else if (info.regUnRegEv is DeviceUnregisteredEvent)
					{
						DeviceUnregisteredEvent e = (DeviceUnregisteredEvent) info.regUnRegEv;
						
						// Unregistration reaches the observer with no shutdown check and no line
						// changes.
						obs.DeviceUnregistered((ICCNDevice) device, e.reason, e.loginUserID.unicodedisplayName);
					}
				}
				else if (device != null)
				{
					try
					{
						if (!enclosing_instance.isShutDown)
						{
							//update the device object with the appropriate line info..
							device.getLines();
						}
					}
					catch (CCNException ccnEx)
					{
						//just trace
						if (ccnEx is TimeoutException)
						{
							if (enclosing_instance.traceModule.ctiImplDebugTraceEnabled())
							{
								enclosing_instance.traceModule.ctiImplDebugTrace((("" + this) + " Timeout exception while device line update: ") + ccnEx);
							}
						}
						else
						{
							if (enclosing_instance.traceModule.ctiImplDebugTraceEnabled())
							{
								enclosing_instance.traceModule.ctiImplDebugTrace((("" + this) + " Caught exception while device line update: ") + ccnEx);
							}
						}
					}
					finally
					{
						// This runs whether the refresh succeeded, failed or was skipped for
						// shutdown, so the device's name is removed once its message is handled.
						enclosing_instance.check.remove(device.getName());
					}
				}
			}
			else
			{
				if (enclosing_instance.traceModule.ctiImplDebugTraceEnabled())
				{
					enclosing_instance.traceModule.ctiImplDebugTrace((("" + this) + " Object passed to DeviceLineUpdateThread is not valid; ERROR!"));
				}
			}
		}
	}
}
