/*
 * Signals a held device state on a terminal; it keeps no state beyond the terminal and the fixed
 * cause 100 given to TermEvImpl.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDeviceStateHeldEv = com.calranex.jtapi.extensions.CalranexTermDeviceStateHeldEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDeviceStateHeldEv" })]
	public sealed class CalranexTermDeviceStateHeldEvImpl : TermEvImpl, CalranexTermDeviceStateHeldEv
	{
		internal CalranexTermDeviceStateHeldEvImpl(TerminalImpl terminal) : base("CalranexTermDeviceStateHeldEv", terminal, 100)
		{
		}

		public sealed override int getID()
		{
			return 1073745928;
		}
	}
}
