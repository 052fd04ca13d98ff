using System.Linq;
using com.calranex.cti.client;
using Xunit;

namespace Calranex.Tests
{
	/// <summary>Calls through Line and Call between three open lines A, B and C of the stand-in CTI manager.</summary>
	public class CallTests : CtiManagerTest
	{
		private readonly Recorder ra = new Recorder(), rb = new Recorder(), rc = new Recorder();
		private readonly ICCNLine a, b, c;

		public CallTests() : base("SEP000000000001 7 1001:Internal/G2\nSEP000000000002 7 2001:Internal/G1\nSEP000000000003 7 3001:Internal/G1\npark 7001\n")
		{
			// The provider's own events go to a throwaway Recorder and are never checked; only the
			// line recorders are.
			NewProvider("127.0.0.1", "secret").Open(new Recorder().As<ICCNProviderEvents>());
			a = Open("SEP000000000001", "1001", ra);
			b = Open("SEP000000000002", "2001", rb);
			c = Open("SEP000000000003", "3001", rc);
		}

		private ICCNLine Open(string device, string dn, Recorder events)
		{
			// The line name "Internal" matches the ":Internal" of each line in the setup text.
			ICCNLine line = provider.GetDevice(device).GetLine(dn, "Internal");
			line.Open(events.As<ICCNLineEvents>());
			// Returns only after LineInService, so every test starts with all three lines in
			// service.
			events.WaitFor("LineInService");
			return line;
		}

		private static bool IsState(string call) => call.StartsWith("NewCall(") || call.StartsWith("CallStateChanged(");

		/// <summary>The call states a line's observer got, in order, from NewCall and CallStateChanged.</summary>
		private static string States(Recorder events) => string.Join(" ", events.Calls.Where(IsState).Select(c => c.Split(',')[2].Trim()));

		/// <summary>Waits until the line's observer has got the state count times.</summary>
		private static void WaitState(Recorder events, int state, int count = 1)
		{
			// Split on commas, "CallStateChanged(x, y, 8, ...)" gives " 8" at index 2, which trims
			// to "8". A count of 2 waits for a state's second arrival, e.g. 8 again after
			// Retrieve.
			events.WaitFor(_ => events.Calls.Count(c => IsState(c) && c.Split(',')[2].Trim() == state.ToString()) >= count, "state " + state + " x" + count);
		}

		/// <summary>The newest call of the line.</summary>
		private static ICCNCall Call(ICCNLine line)
		{
			ICCNCall last = null;
			// Walks the whole enumeration and keeps the last element; with no calls it stays null,
			// which the tests assert once a call has ended.
			for (java.util.Enumeration calls = line.EnumerateCalls(); calls.hasMoreElements();) last = (ICCNCall)calls.nextElement();
			return last;
		}

		/// <summary>A calls B, B rings, B answers.</summary>
		private void Connect()
		{
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rb.WaitFor("Ring");
			Call(b).Answer("", 0);
			// State 8 is what both sides show once B answers, so after Connect the call is up at A
			// and B.
			WaitState(ra, 8);
			WaitState(rb, 8);
		}

		[Fact]
		public void CallRingsIsAnsweredAndEndsOnBothLines()
		{
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rb.WaitFor("Ring");
			WaitState(ra, 6);
			// These are the states before B answers; waiting for 6 first makes sure A's list is
			// complete before it is compared.
			Assert.Equal("4 5 9 6", States(ra));
			Assert.Equal("2 2 3", States(rb));

			Call(b).Answer("", 0);
			WaitState(ra, 8);
			WaitState(rb, 8);
			Assert.Equal(Call(a).getGlobalCallID(), Call(b).getGlobalCallID());

			Call(a).Disconnect();
			ra.WaitFor("CallClosed");
			rb.WaitFor("CallClosed");
			// Disconnect adds 8 and then 1 to nothing on A, but 1 to each side's list, and the
			// call leaves both the line and the provider.
			Assert.Equal("4 5 9 6 8 1", States(ra));
			Assert.Equal("2 2 3 8 1", States(rb));
			Assert.Null(Call(a));
			Assert.False(provider.EnumerateCalls().hasMoreElements());

			// 9999 is no line of the setup, so the connect is refused with this code.
			Assert.Equal(-1932787707, Assert.ThrowsAny<CCNException>(() => a.Connect(provider.CreateGlobalCallID(), "1001", "9999", null, "", 0, 0)).getHResult());
		}

		[Fact]
		public void HeldCallIsRetrievedAndDigitsReachTheFarEnd()
		{
			Connect();
			ICCNCall call = Call(a);
			call.Hold();
			// Hold gives state 10; Retrieve then gives 8 a second time, hence the count of 2.
			WaitState(ra, 10);
			call.Retrieve();
			WaitState(ra, 8, 2);

			call.Dial("12");
			call.PlayDTMF("#", 0, 0);
			ra.WaitFor("PlayDTMFComplete");
			rb.WaitFor(_ => rb.Calls.Count(x => x.StartsWith("DTMF(")) == 3, "three digits");
			// B's DTMF events carry 1 and 2 from Dial and 15 from PlayDTMF("#"), as their second
			// argument.
			Assert.Equal(new[] { "1", "2", "15" }, rb.Calls.Where(x => x.StartsWith("DTMF(")).Select(x => x.Split(',')[1].Trim(' ', ')')).ToArray());
		}

		[Fact]
		public void ConsultTransferLeavesBTalkingToC()
		{
			Connect();
			ICCNCall first = Call(a);
			// The consult line reported is A's own number 1001, not the destination 3001.
			CCNConsultLine consult = first.SetupTransfer(provider.CreateGlobalCallID(), null, "3001", null, false);
			Assert.Equal("1001", consult.getConsultLineDN());
			WaitState(ra, 10);
			rc.WaitFor("Ring");
			Call(c).Answer("", 0);
			// The consult call reaching 8 is A's second 8; the first came from Connect.
			WaitState(ra, 8, 2);

			// Call(a) is now the consult call, the newest on A, and it is passed to the first call
			// to complete the transfer.
			first.CompleteTransfer(Call(a));
			rb.WaitFor("CallPartyInfoChanged");
			rc.WaitFor("CallPartyInfoChanged");
			// A gets state 1 twice, once for each of its two calls, and is left with none.
			WaitState(ra, 1, 2);
			Assert.Null(Call(a));
			Assert.Equal(Call(b).getGlobalCallID(), Call(c).getGlobalCallID());
			// After the transfer, each remaining side sees the other as its calling party.
			Assert.Equal("3001", Call(b).getCallInfo().getCallingParty());
			Assert.Equal("2001", Call(c).getCallInfo().getCallingParty());
		}

		[Fact]
		public void BlindTransferRingsCAndConnectsItToB()
		{
			Connect();
			Call(a).BlindTransfer(provider.CreateGlobalCallID(), null, "3001", null);
			ra.WaitFor("CallClosed");
			rc.WaitFor("Ring");
			Call(c).Answer("", 0);
			WaitState(rb, 8, 2);
			// After the blind transfer, B goes to 6 while C rings and back to 8 when C answers.
			Assert.Equal("2 2 3 8 6 8", States(rb));
			Assert.Equal(Call(b).getGlobalCallID(), Call(c).getGlobalCallID());
		}

		[Fact]
		public void ConferenceJoinsThreePartiesOnOneCall()
		{
			Connect();
			ICCNCall first = Call(a);
			first.SetupConference(provider.CreateGlobalCallID(), null, "3001", null);
			rc.WaitFor("Ring");
			Call(c).Answer("", 0);
			WaitState(ra, 8, 2);

			// C is told of the new global call ID because its call takes that of the first call; A
			// reaches 8 a third time.
			first.CompleteConference(Call(a));
			rc.WaitFor("GlobalCallIDChanged");
			WaitState(ra, 8, 3);
			// Assert.Same shows the first call object is again the newest on A, so the consult
			// call has gone.
			Assert.Same(first, Call(a));
			Assert.Equal(first.getGlobalCallID(), Call(b).getGlobalCallID());
			Assert.Equal(first.getGlobalCallID(), Call(c).getGlobalCallID());
		}

		[Fact]
		public void OfferedCallIsRedirectedToC()
		{
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rb.WaitFor("Ring");
			// B redirects the call while it is still ringing; B's call then closes and C rings
			// with 2001 as the last redirected party.
			Call(b).Redirect("3001", false, 0, 0, 0, null, null, 0, null, null, 0, null);
			rb.WaitFor("CallClosed");
			rc.WaitFor("Ring");
			Assert.Equal("2001", Call(c).getCallInfo().getLastRedirectedParty());
			Call(c).Answer("", 0);
			WaitState(ra, 8);
			ra.WaitFor("CallPartyInfoChanged");
			// After C answers, A's called party changes from 2001 to 3001.
			Assert.Equal("3001", Call(a).getCallInfo().getCalledParty());
		}

		[Fact]
		public void ParkedCallIsUnparkedFromAnotherLine()
		{
			Connect();
			ICCNCall atB = Call(b);
			// Park returns the park number of the setup, and A's side of the call closes.
			Assert.Equal("7001", Call(a).Park());
			ra.WaitFor("CallClosed");
			c.UnPark(provider.CreateGlobalCallID(), "3001", "7001");
			WaitState(rc, 8);
			rb.WaitFor("CallPartyInfoChanged");
			// The unparked call at C keeps the global call ID that B's call had before the park.
			Assert.Equal(atB.getGlobalCallID(), Call(c).getGlobalCallID());
			// 7001 holds nothing after the unpark, so a second unpark is refused with the same
			// code as the refused pickup below.
			Assert.Equal(-1932787687, Assert.ThrowsAny<CCNException>(() => a.UnPark(provider.CreateGlobalCallID(), "1001", "7001")).getHResult());
		}

		[Fact]
		public void RingingCallIsPickedUpFromALineOfTheSameGroup()
		{
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rb.WaitFor("Ring");
			// A, outside the group of 2001, cannot pick up the call ringing there.
			Assert.Equal(-1932787687, Assert.ThrowsAny<CCNException>(() => a.Pickup(0, null)).getHResult());
			CCNGlobalCallID picked = c.Pickup(0, null);
			rb.WaitFor("CallClosed");
			WaitState(rc, 8);
			WaitState(ra, 8);
			// Pickup returns the global call ID of the picked call, which is the call A placed.
			Assert.Equal(picked, Call(a).getGlobalCallID());
		}

		[Fact]
		public void ForwardAllSendsCallsToCUntilCancelled()
		{
			b.SetCallForward(new[] { new CCNCallForwardInformation(CCNCallForwardInformation.FORWARD_ALL_ON, "3001") });
			// The event text is compared whole after the namespace prefix is removed from it.
			Assert.Equal("LineCallForwardChanged(2001:Internal, CCNCallForwardInformation[])", rb.WaitFor("LineCallForwardChanged").Replace("com.calranex.cti.client.", ""));
			Assert.Equal("3001", b.getCtiForwarding()[0].getForwardDestination());
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rc.WaitFor("Ring");
			// Forwarding sends the call straight to C, with 2001 as the original party, and B gets
			// no call at all.
			Assert.Equal("2001", Call(c).getCallInfo().getOriginalParty());
			Assert.Null(Call(b));
			Call(a).Disconnect();
			rc.WaitFor("CallClosed");

			// Forward-all off takes an empty destination; after it, calls ring at B again.
			b.SetCallForward(new[] { new CCNCallForwardInformation(CCNCallForwardInformation.FORWARD_ALL_OFF, "") });
			a.Connect(provider.CreateGlobalCallID(), "1001", "2001", null, "", 0, 0);
			rb.WaitFor("Ring");
			// A forward to 9999, which is no line of the setup, is refused with its own code.
			Assert.Equal(-1932787596, Assert.ThrowsAny<CCNException>(() => b.SetCallForward(new[] { new CCNCallForwardInformation(CCNCallForwardInformation.FORWARD_ALL_ON, "9999") })).getHResult());
		}

		[Fact]
		public void DoNotDisturbAndMessageWaitingReachTheDevice()
		{
			var deviceEvents = new Recorder();
			ICCNDevice phoneB = provider.GetDevice("SEP000000000002");
			phoneB.Open(deviceEvents.As<ICCNDeviceEvents>(), 0);
			phoneB.SetDNDStatus(true);
			// The DND change arrives as a device event naming the phone, not as a line event.
			Assert.Equal("DNDChanged([SEP000000000002], True)", deviceEvents.WaitFor("DNDChanged"));
			Assert.True(phoneB.GetDNDStatus());

			a.SetMessageWaiting("2001", LAMPMODE.ON, false, 0, 0, false, 0, 0, false, 0, 0, false, 0, 0);
			// Setting the lamp on 2001 from line A reaches B's phone as a device event, and B's
			// line info then shows the lamp as ON.
			Assert.Equal("LampModeChanged([SEP000000000002], 15, 1, 2)", deviceEvents.WaitFor("LampModeChanged"));
			Assert.Equal(LAMPMODE.ON, b.getInfo().getMessageWaitingLampMode());
		}

		[Fact]
		public void RequestInTheWrongStateIsRefusedWithItsError()
		{
			Connect();
			// Each request in the wrong state has its own code: answering a call already up,
			// retrieving a call not held, and, below, holding a call that has ended.
			Assert.Equal(-1932787703, Assert.ThrowsAny<CCNException>(() => Call(b).Answer("", 0)).getHResult());
			Assert.Equal(-1932787695, Assert.ThrowsAny<CCNException>(() => Call(b).Retrieve()).getHResult());
			ICCNCall ended = Call(a);
			ended.Disconnect();
			rb.WaitFor("CallClosed");
			Assert.Equal(-1932787708, Assert.ThrowsAny<CCNException>(() => ended.Hold()).getHResult());
		}
	}
}
