/*
 * Declares an intercom address: callers can set, query or reset its intercom target (a number plus
 * ASCII and Unicode labels), read the same three fields for the default target, and place an
 * intercom call from a terminal.
 */
namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Throws = IKVM.Attributes.ThrowsAttribute;

	using Connection = javax.telephony.Connection;
	using Terminal = javax.telephony.Terminal;

	[Implements(new string[]{"com.calranex.jtapi.extensions.CalranexAddress"})]
	public interface CalranexIntercomAddress : CalranexAddress
	{
		[Throws(new string[]{"javax.telephony.InvalidPartyException", "javax.telephony.InvalidStateException"})]
		void setIntercomTarget(string str1, string str2, string str3);

		bool isIntercomTargetSet();

		[Throws(new string[]{"javax.telephony.InvalidPartyException", "javax.telephony.InvalidStateException"})]
		void resetIntercomTarget();

		string getIntercomTargetNumber();

		string getIntercomTargetAsciiLabel();

		string getIntercomTargetUnicodeLabel();

		string getDefaultIntercomTargetNumber();

		string getDefaultIntercomTargetAsciiLabel();

		string getDefaultIntercomTargetUnicodeLabel();

		// Returns an array of connections; on top of the party and state errors of the target
		// setters, it can also fail with resource, argument or privilege exceptions.
		[Throws(new string[]{"javax.telephony.ResourceUnavailableException", "javax.telephony.InvalidPartyException", "javax.telephony.InvalidArgumentException", "javax.telephony.InvalidStateException", "javax.telephony.PrivilegeViolationException"})]
		Connection[] connectIntercom(Terminal t, string str);
	}

}
