/*
 * Signals an idle device state on a terminal, passing the terminal and cause 100 to TermEvImpl and
 * adding only a constant ID.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDeviceStateIdleEv = com.calranex.jtapi.extensions.CalranexTermDeviceStateIdleEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDeviceStateIdleEv" })]
	public sealed class CalranexTermDeviceStateIdleEvImpl : TermEvImpl, CalranexTermDeviceStateIdleEv
	{
		internal CalranexTermDeviceStateIdleEvImpl(TerminalImpl terminal) : base("CalranexTermDeviceStateIdleEv", terminal, 100)
		{
		}

		public sealed override int getID()
		{
			return 1073745929;
		}
	}
}
