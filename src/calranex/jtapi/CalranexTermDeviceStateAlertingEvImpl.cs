/*
 * Signals an alerting device state on a terminal, built from the terminal alone with cause 100 and
 * identified by a constant from getID.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDeviceStateAlertingEv = com.calranex.jtapi.extensions.CalranexTermDeviceStateAlertingEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDeviceStateAlertingEv" })]
	public sealed class CalranexTermDeviceStateAlertingEvImpl : TermEvImpl, CalranexTermDeviceStateAlertingEv
	{
		internal CalranexTermDeviceStateAlertingEvImpl(TerminalImpl terminal) : base("CalranexTermDeviceStateAlertingEv", terminal, 100)
		{
		}

		public sealed override int getID()
		{
			return 1073745927;
		}
	}
}
