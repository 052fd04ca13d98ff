/*
 * Address event carrying a new voice-mail pilot string. The address and cause go to AddrEvImpl,
 * and the pilot is kept here for getVoiceMailPilot.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexAddrVoiceMailPilotChangedEvImpl : AddrEvImpl, com.calranex.jtapi.extensions.CalranexAddrVoiceMailPilotChangedEv, com.calranex.jtapi.extensions.CalranexAddrEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.AddrEv
	{
		internal string voiceMailPilot;

		/// <summary>
		/// Public, so code outside this assembly can create it. The pilot string is stored without
		/// checks and may be null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CalranexAddrVoiceMailPilotChangedEvImpl(IntraProviderAddress address, int cause, string pilot)
			: base("CalranexAddrVoiceMailPilotChangedEv", address, cause)
		{
			voiceMailPilot = pilot;
		}

		public string getVoiceMailPilot()
		{
			return voiceMailPilot;
		}

		public sealed override int getID()
		{
			return 1073750035;
		}
	}
}
