/*
 * Reports terminal capabilities for both the core and the call-control JTAPI interfaces. Every
 * do-not-disturb and pickup query returns false whatever its arguments are. Instances therefore
 * differ only in the observable flag that the constructors pass to Capabilities.
 */
namespace com.calranex.jtapi
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	[Implements(new string[] { "javax.telephony.capabilities.TerminalCapabilities", "javax.telephony.callcontrol.capabilities.CallControlTerminalCapabilities" })]
	[SourceFile("CTQF")]
	public sealed partial class TerminalCapabilitiesImpl : Capabilities, global::javax.telephony.capabilities.TerminalCapabilities, global::javax.telephony.callcontrol.capabilities.CallControlTerminalCapabilities
	{
		// The parameterless constructor delegates to the other one with observable set to true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TerminalCapabilitiesImpl() : this(true)
		{
		}

		internal TerminalCapabilitiesImpl(bool observable) : base(observable)
		{
		}

		// The get and set do-not-disturb queries both return false.
		public bool canGetDoNotDisturb()
		{
			return false;
		}

		public bool canSetDoNotDisturb()
		{
			return false;
		}

		// All pickup overloads ignore their connection, terminal connection and address arguments,
		// including null values, and return false.
		public bool canPickup()
		{
			return false;
		}

		public bool canPickup(global::javax.telephony.Connection c, global::javax.telephony.Address a)
		{
			return false;
		}

		public bool canPickup(global::javax.telephony.TerminalConnection tc, global::javax.telephony.Address a)
		{
			return false;
		}

		public bool canPickup(global::javax.telephony.Address a1, global::javax.telephony.Address a2)
		{
			return false;
		}

		// The group pickup overloads also return false, whatever group string or address is given.
		public bool canPickupFromGroup()
		{
			return false;
		}

		public bool canPickupFromGroup(string str, global::javax.telephony.Address a)
		{
			return false;
		}

		public bool canPickupFromGroup(global::javax.telephony.Address a)
		{
			return false;
		}
	}
}
