namespace com.calranex.jtapi
{
	/// <summary>
	/// A terminal whose RTP media the application terminates (a CTI port): a BaseMediaTerminalImpl,
	/// which it registers with its media capabilities.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.calranex.jtapi.extensions.CalranexMediaTerminal" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public sealed class MediaTerminalImpl : global::com.calranex.jtapi.BaseMediaTerminalImpl, global::com.calranex.jtapi.extensions.CalranexMediaTerminal, global::com.calranex.jtapi.extensions.CalranexTerminal, global::javax.telephony.Terminal, global::com.calranex.jtapi.extensions.CalranexObjectContainer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal MediaTerminalImpl(global::com.calranex.jtapi.ProviderImpl provider, string name, bool inProviderDomain, bool notify) : base(provider, name, inProviderDomain, notify)
		{
		}
	}
}
