/*
 * Reports a changed DND status on a terminal as a bool, read back through getDNDStatus.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDNDStatusChangedEv = com.calranex.jtapi.extensions.CalranexTermDNDStatusChangedEv;

	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDNDStatusChangedEv" })]
	public sealed class CalranexTermDNDStatusChangedEvImpl : TermEvImpl, CalranexTermDNDStatusChangedEv
	{
		// Readonly, so the status cannot change after construction.
		private readonly bool status;

		// Uses cause 100 by delegating to the overload that takes an explicit cause.
		internal CalranexTermDNDStatusChangedEvImpl(TerminalImpl terminal, bool dndStatus) : this(terminal, 100, dndStatus)
		{
		}

		internal CalranexTermDNDStatusChangedEvImpl(TerminalImpl terminal, int cause, bool dndStatus) : base("CalranexTermDNDStatusChangedEv", terminal, cause)
		{
			status = dndStatus;
		}

		public bool getDNDStatus()
		{
			return status;
		}

		public sealed override int getID()
		{
			return 1073745940;
		}
	}
}
