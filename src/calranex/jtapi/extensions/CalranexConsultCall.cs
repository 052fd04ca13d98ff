/*
 * Declares a call type that extends CalranexCall with consultation support: it reports the
 * consulting terminal connection and can start a consult without media.
 */
namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Throws = IKVM.Attributes.ThrowsAttribute;

	using TerminalConnection = javax.telephony.TerminalConnection;
	using Connection = javax.telephony.Connection;

	[Implements(new string[]{"com.calranex.jtapi.extensions.CalranexCall"})]
	public interface CalranexConsultCall : CalranexCall
	{
		TerminalConnection getConsultingTerminalConnection();

		// Takes a terminal connection and a string and returns an array of connections; callers
		// must be ready for any of the six listed JTAPI exceptions.
		[Throws(new string[]{"javax.telephony.InvalidStateException", "javax.telephony.InvalidArgumentException", "javax.telephony.MethodNotSupportedException", "javax.telephony.ResourceUnavailableException", "javax.telephony.PrivilegeViolationException", "javax.telephony.InvalidPartyException"})]
		Connection[] consultWithoutMedia(TerminalConnection tc, string str);
	}

}
