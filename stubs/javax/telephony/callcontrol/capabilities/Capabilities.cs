// Stand-in for the JTAPI standard interfaces of package javax.telephony.callcontrol.capabilities:
// the call control capabilities, with the members the repo's capability classes provide.
namespace javax.telephony.callcontrol.capabilities
{
	using javax.telephony.capabilities;

	public interface CallControlAddressCapabilities : AddressCapabilities
	{
		bool canSetForwarding();
		bool canGetForwarding();
		bool canCancelForwarding();
		bool canGetDoNotDisturb();
		bool canSetDoNotDisturb();
		bool canGetMessageWaiting();
		bool canSetMessageWaiting();
	}

	public interface CallControlCallCapabilities : CallCapabilities
	{
		bool canDrop();
		bool canOffHook();
		bool canSetConferenceController();
		bool canSetTransferController();
		bool canSetTransferEnable();
		bool canSetConferenceEnable();
		bool canTransfer();
		bool canTransfer(Call call);
		bool canTransfer(string destination);
		bool canConference();
		bool canAddParty();
		bool canConsult();
		bool canConsult(TerminalConnection tc, string destination);
		bool canConsult(TerminalConnection tc);
	}

	public interface CallControlConnectionCapabilities : ConnectionCapabilities
	{
		bool canRedirect();
		bool canAddToAddress();
		bool canAccept();
		bool canReject();
		bool canPark();
	}

	public interface CallControlTerminalCapabilities : TerminalCapabilities
	{
		bool canGetDoNotDisturb();
		bool canSetDoNotDisturb();
		bool canPickup();
		bool canPickup(Connection connection, Address address);
		bool canPickup(TerminalConnection tc, Address address);
		bool canPickup(Address address1, Address address2);
		bool canPickupFromGroup();
		bool canPickupFromGroup(string group, Address address);
		bool canPickupFromGroup(Address address);
	}

	public interface CallControlTerminalConnectionCapabilities : TerminalConnectionCapabilities
	{
		bool canHold();
		bool canUnhold();
		bool canJoin();
		bool canLeave();
	}
}
