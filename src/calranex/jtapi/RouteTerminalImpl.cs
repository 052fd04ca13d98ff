/*
 * Route terminal class whose three register overloads each forward to the inherited seven-argument
 * register. Each overload puts null and 0 in the first two positions and fills the rest from the
 * caller or with fixed values. The constructor passes all four arguments to BaseMediaTerminalImpl
 * unchanged, so this class keeps no state of its own.
 */
namespace com.calranex.jtapi
{
	/// <summary>
	/// Route terminal registration that only supplies media capabilities; every overload passes no
	/// RTP addresses (IPv4 or IPv6) to the base registration.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.jtapi.extensions.CalranexRouteTerminal" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class RouteTerminalImpl : global::com.calranex.jtapi.BaseMediaTerminalImpl, global::com.calranex.jtapi.extensions.CalranexRouteTerminal, global::com.calranex.jtapi.extensions.CalranexTerminal, global::javax.telephony.Terminal, global::com.calranex.jtapi.extensions.CalranexObjectContainer
	{
		// Internal, so code outside this assembly normally can't create one directly; provider,
		// name, domain flag and notify flag all go straight to the base.
		internal RouteTerminalImpl(global::com.calranex.jtapi.ProviderImpl provider, string name, bool inProviderDomain, bool notify)
			: base(provider, name, inProviderDomain, notify)
		{
		}

		// Its Throws list names only the registration exception, while the two overloads that take
		// an int array also declare PrivilegeViolationException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.calranex.jtapi.extensions.CalranexRegistrationException" })]
		public void register(global::com.calranex.jtapi.extensions.CalranexMediaCapability[] cmcarr, int i)
		{
			// No extra int array and no IPv6 address are supplied, and the trailing int is 0.
			base.register(null, 0, cmcarr, i, (int[])null, (global::java.net.InetAddress)null, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.calranex.jtapi.extensions.CalranexRegistrationException", "javax.telephony.PrivilegeViolationException" })]
		public void register(global::com.calranex.jtapi.extensions.CalranexMediaCapability[] cmcarr, int i, int[] iarr)
		{
			// Same as the two-argument form but forwards the caller's int array; the trailing int
			// stays 0, so this equals the four-argument overload called with i2 = 0.
			base.register(null, 0, cmcarr, i, iarr, (global::java.net.InetAddress)null, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.calranex.jtapi.extensions.CalranexRegistrationException", "javax.telephony.PrivilegeViolationException" })]
		public void register(global::com.calranex.jtapi.extensions.CalranexMediaCapability[] cmcarr, int i1, int[] iarr, int i2)
		{
			// Most general overload: every caller-supplied value reaches the base, and i2 fills
			// the last position, where the other two overloads put 0.
			base.register(null, 0, cmcarr, i1, iarr, (global::java.net.InetAddress)null, i2);
		}

	}
}
