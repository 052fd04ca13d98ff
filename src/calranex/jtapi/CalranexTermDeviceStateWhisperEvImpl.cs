/*
 * Signals a whisper device state on a terminal with the fixed cause 100.
 */
namespace com.calranex.jtapi
{
	using IKVM.Attributes;
	using CalranexTermDeviceStateWhisperEv = com.calranex.jtapi.extensions.CalranexTermDeviceStateWhisperEv;

	/// <summary>
	/// Unlike its siblings the class is not sealed, but getID is sealed, so any subclass keeps this
	/// ID.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexTermDeviceStateWhisperEv" })]
	public class CalranexTermDeviceStateWhisperEvImpl : TermEvImpl, CalranexTermDeviceStateWhisperEv
	{
		internal CalranexTermDeviceStateWhisperEvImpl(TerminalImpl terminal) : base("CalranexTermDeviceStateWhisperEv", terminal, 100)
		{
		}

		public sealed override int getID()
		{
			return 1073745941;
		}
	}
}
