/*
 * Call event carrying a new security status value for a call, read back through
 * getCallSecurityStatus.
 */
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexCallSecurityStatusChangedEvImpl : CallEvImpl, com.calranex.jtapi.extensions.CalranexCallSecurityStatusChangedEv, com.calranex.jtapi.extensions.CalranexCallEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.CallEv
	{
		internal int callSecurityStatus;

		/// <summary>
		/// The status is an int stored as is, with no range check. The cause fills both cause
		/// positions of CallEvImpl, and metaCode is passed through.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexCallSecurityStatusChangedEvImpl(com.calranex.jtapi.extensions.CalranexCall call, int securityStatus, int cause, int metaCode)
			: base("CalranexCallSecurityStatusChangedEv", call, cause, cause, metaCode)
		{
			callSecurityStatus = securityStatus;
		}

		public sealed override int getID()
		{
			return 1073754129;
		}

		public int getCallSecurityStatus()
		{
			return callSecurityStatus;
		}
	}
}
