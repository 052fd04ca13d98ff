/*
 * Mutable holder for a certificate install outcome: a success flag and an integer reason. The
 * values are set through the two-argument constructor or the setters and read back through the
 * getters.
 */
using com.calranex.services.CAPFClient;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Object = java.lang.Object;

namespace com.calranex.services.CAPFClient.client.implementation
{
	[Implements(new string[] { "com.calranex.services.CAPFClient.CAPFCertInstallStatus" })]
	[SourceFile("CTQF")]
	public class CAPFCertInstallStatusImpl : Object, CAPFCertInstallStatus
	{
		private bool success;

		private int reason;

		// Leaves success false and reason 0 until the setters are called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFCertInstallStatusImpl()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAPFCertInstallStatusImpl(bool success, int reason)
		{
			this.success = success;
			this.reason = reason;
		}

		public bool isSuccess()
		{
			return success;
		}

		public int getReason()
		{
			return reason;
		}

		public void setReason(int reason)
		{
			this.reason = reason;
		}

		public void setSuccess(bool success)
		{
			this.success = success;
		}
	}
}
