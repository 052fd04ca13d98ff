/*
 * Signals that a terminal's device state became active; the event holds only the terminal and a
 * cause fixed at 100, and getID returns its constant.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDeviceStateActiveEv = com.calranex.jtapi.extensions.CalranexTermDeviceStateActiveEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDeviceStateActiveEv" })]
	public sealed class CalranexTermDeviceStateActiveEvImpl : TermEvImpl, CalranexTermDeviceStateActiveEv
	{
		internal CalranexTermDeviceStateActiveEvImpl(TerminalImpl terminal) : base("CalranexTermDeviceStateActiveEv", terminal, 100)
		{
		}

		public sealed override int getID()
		{
			return 1073745926;
		}
	}
}
