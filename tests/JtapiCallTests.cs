/*
 * Runs each job of the JtapiCalls program against the CTI manager that CtiManagerTest is given,
 * and checks the lines the program prints. Run puts the server address, user and password before
 * every job and splits the output into lines. Events keeps only the lines one address printed,
 * with the address prefix removed, and InOrder checks that the expected lines occur as a
 * subsequence. The tests therefore assert the order of JTAPI events per address, not the exact
 * output, so extra events between the expected ones do not fail a test. The "CTI manager" xUnit
 * collection keeps this class from running in parallel with the other classes in that collection.
 */
using System;
using System.Linq;
using Xunit;
using Assert = Xunit.Assert;

namespace Calranex.Tests
{
	/// <summary>The call jobs of the JtapiCalls application on the stand-in CTI manager.</summary>
	[Collection("CTI manager")]
	public class JtapiCallTests : CtiManagerTest
	{
		/// <summary>
		/// The configuration puts 1001, 2001 and 3001 on SEP000000000001 to 3. It also supplies
		/// 4001, 5001, RDP1, park number 7001 and recorder 6000, which the route, media, remote,
		/// park and recording tests below use, and 8001 to 8003 for the intercom test.
		/// </summary>
		public JtapiCallTests() : base("SEP000000000001 7 1001:Internal/G1 8001:Internal>8003\nSEP000000000002 7 2001:Internal/G1 8002:Internal>8001\nSEP000000000003 7 3001:Internal/G1\n" +
			"RP1 73 4001:Internal\nCTIPORT1 72 5001:Internal\nRDP1 635 6001:Internal\npark 7001 7002\nrecorder 6000\n")
		{
		}

		private static string[] Run(params string[] job)
		{
			// Output is trimmed and split on '\n' only, so a trailing newline never becomes an
			// empty last element.
			return Program.Run("JtapiCalls", new[] { "127.0.0.1", "alice", "secret" }.Concat(job).ToArray()).TrimEnd().Split('\n');
		}

		/// <summary>The lines address got, each cut to the event's name and what it names, in order.</summary>
		private static string[] Events(string[] lines, string address)
		{
			// The prefix is the address, a colon and a space. For example "1001: CallActiveEv"
			// becomes "CallActiveEv". Lines of other addresses and unprefixed summary lines are
			// dropped.
			return lines.Where(l => l.StartsWith(address + ": ")).Select(l => l.Substring(address.Length + 2)).ToArray();
		}

		/// <summary>expected appear in lines in that order, others may come between.</summary>
		private static void InOrder(string[] lines, params string[] expected)
		{
			// next advances only on an exact match with the next expected line, so order is
			// enforced and each line is consumed at most once. Expected [A, A] passes on [A, B, A]
			// but fails on [A, B].
			int next = 0;
			foreach (string line in lines)
			{
				if (next < expected.Length && line == expected[next]) next++;
			}
			// On failure the message names the first expected line not found in order and lists
			// every line.
			Assert.True(next == expected.Length, "missing \"" + (next < expected.Length ? expected[next] : "") + "\" in order in:\n" + string.Join("\n", lines));
		}

		[Fact]
		public void CallIsAnsweredAndDroppedWithTheEventsInOrder()
		{
			// 1001 calls 2001. 1001's observer sees its own side come up before 2001 is created
			// and rings, and its list ends with CallObservationEndedEv, while 2001's list ends
			// with CallInvalidEv.
			string[] lines = Run("call", "1001", "2001");
			InOrder(Events(lines, "1001"), "CallActiveEv", "ConnCreatedEv 1001:Internal:1", "TermConnActiveEv SEP000000000001", "ConnConnectedEv 1001:Internal:1",
				"ConnCreatedEv 2001:Internal:1", "ConnAlertingEv 2001:Internal:1", "TermConnRingingEv SEP000000000002", "ConnConnectedEv 2001:Internal:1",
				"TermConnActiveEv SEP000000000002", "TermConnDroppedEv SEP000000000001", "ConnDisconnectedEv 1001:Internal:1", "CallObservationEndedEv");
			InOrder(Events(lines, "2001"), "CallActiveEv", "TermConnRingingEv SEP000000000002", "CallCtlTermConnRingingEvImpl SEP000000000002", "ConnConnectedEv 2001:Internal:1",
				"CallCtlTermConnTalkingEv SEP000000000002", "ConnDisconnectedEv 1001:Internal:1", "TermConnDroppedEv SEP000000000002", "ConnDisconnectedEv 2001:Internal:1", "CallInvalidEv");
		}

		[Fact]
		public void HoldAndUnhold()
		{
			string[] lines = Run("hold", "1001", "2001");
			// From 2001's side, SEP000000000001 goes from talking to held and back to talking
			// before the call ends.
			InOrder(Events(lines, "2001"), "CallCtlTermConnTalkingEv SEP000000000001", "CallCtlTermConnHeldEv SEP000000000001", "CallCtlTermConnTalkingEv SEP000000000001", "CallInvalidEv");
		}

		[Fact]
		public void ConsultThenTransferOrConferenceJoinsTheCalls()
		{
			string[] lines = Run("transfer", "1001", "2001", "3001");
			// In the transfer, 1001 disconnects inside the Calranex start and end bracket that
			// 2001 sees, while 3001 connects.
			InOrder(Events(lines, "2001"), "CalranexTransferStartEv", "ConnDisconnectedEv 1001:Internal:1", "ConnCreatedEv 3001:Internal:1", "ConnConnectedEv 3001:Internal:1", "CalranexTransferEndEv");
			InOrder(Events(lines, "3001"), "CalranexTransferStartEv", "ConnConnectedEv 2001:Internal:1", "ConnDisconnectedEv 2001:Internal:1", "CallInvalidEv");
			lines = Run("conference", "1001", "2001", "3001");
			// In the conference, 3001 joins inside the bracket and 1001 disconnects only after the
			// end event. 3001 then sees 1001 and 2001 leave before the call becomes invalid.
			InOrder(Events(lines, "2001"), "CalranexConferenceStartEv", "ConnCreatedEv 3001:Internal:1", "ConnConnectedEv 3001:Internal:1", "CalranexConferenceEndEv", "ConnDisconnectedEv 1001:Internal:1");
			InOrder(Events(lines, "3001"), "CalranexConferenceEndEv", "ConnDisconnectedEv 1001:Internal:1", "ConnDisconnectedEv 2001:Internal:1", "CallInvalidEv");
		}

		[Fact]
		public void RedirectParkAndPickupMoveTheCallToAnotherAddress()
		{
			// The stopwatch times only the redirect job, since it is read before the park job
			// starts.
			var started = System.Diagnostics.Stopwatch.StartNew();
			string[] lines = Run("redirect", "1001", "2001", "3001");
			InOrder(Events(lines, "1001"), "TermConnRingingEv SEP000000000002", "ConnDisconnectedEv 2001:Internal:1", "ConnAlertingEv 3001:Internal:1", "ConnConnectedEv 3001:Internal:1");
			// redirect() returns the new party's connection once it is offered, not after the
			// post-condition timeout (15 s).
			Assert.Contains(lines, l => l.StartsWith("redirect returned [3001:Internal:1/"));
			Assert.True(started.Elapsed.TotalSeconds < 15, "redirect took " + started.Elapsed);
			lines = Run("park", "1001", "2001", "3001");
			// The park job prints where the call was parked, here 7001 from the configuration.
			Assert.Contains("parked at 7001", lines);
			InOrder(Events(lines, "1001"), "ConnConnectedEv 2001:Internal:1", "ConnDisconnectedEv 2001:Internal:1", "ConnConnectedEv 3001:Internal:1");
			// In the pickup job, 2001 rings and 3001 takes the call, so 1001 sees 2001 disconnect
			// and 3001 connect.
			InOrder(Events(Run("pickup", "1001", "2001", "3001"), "1001"), "TermConnRingingEv SEP000000000002", "ConnDisconnectedEv 2001:Internal:1", "ConnConnectedEv 3001:Internal:1");
		}

		[Fact]
		public void ForwardingDoNotDisturbAndMessageWaiting()
		{
			string[] lines = Run("forward", "1001", "2001", "3001");
			// 2001 gets two address forwarding events, and the call from 1001 reaches 3001 without
			// a connection to 2001 ever being created. Afterwards 2001 reports no forwarding.
			InOrder(Events(lines, "2001"), "CallCtlAddrFwdEvImpl", "CallCtlAddrFwdEvImpl");
			InOrder(Events(lines, "1001"), "ConnAlertingEv 3001:Internal:1", "ConnConnectedEv 3001:Internal:1");
			Assert.DoesNotContain("1001: ConnCreatedEv 2001:Internal:1", lines);
			Assert.Contains("forwarding of 2001: none", lines);
			lines = Run("features", "1001");
			// The features job prints the do-not-disturb state it read and a line once message
			// waiting has been set and cleared.
			Assert.Contains("do not disturb: True", lines);
			Assert.Contains("message waiting set and cleared", lines);
		}

		[Fact]
		public void RoutePointCallbackRoutesTheCall()
		{
			string[] lines = Run("route", "1001", "4001", "2001");
			// These lines are matched on the whole output, because the job's own "route callbacks:
			// 0" summary has no address prefix and must come after the route end.
			InOrder(lines, "4001: RouteEvent from 1001", "4001: RouteUsedEvent 2001", "4001: RouteEndEvent", "route callbacks: 0");
			// 1001 sees the route point's connection created and dropped before 2001 connects.
			InOrder(Events(lines, "1001"), "ConnCreatedEv 4001:Internal:1", "ConnDisconnectedEv 4001:Internal:1", "ConnConnectedEv 2001:Internal:1");
		}

		[Fact]
		public void CtiPortRegistersGetsTheRtpAddressesOfItsCallAndHearsItsDigits()
		{
			string[] lines = Run("media", "1001", "5001");
			// The whole sequence is matched on all lines: in service, RTP output and its address,
			// RTP input and its address, the digits 1, 2 and #, both RTP streams stopped, then the
			// job's own unregister line.
			InOrder(lines, "5001: CalranexTermInServiceEv", "5001: CalranexRTPOutputStartedEv", "5001: RTP out to 127.0.0.1:20002", "5001: CalranexRTPInputStartedEv",
				"5001: RTP in at 127.0.0.1:4000", "5001: MediaTermConnDtmfEv CTIPORT1 digit 1", "5001: MediaTermConnDtmfEv CTIPORT1 digit 2", "5001: MediaTermConnDtmfEv CTIPORT1 digit #", "5001: CalranexRTPOutputStoppedEv", "5001: CalranexRTPInputStoppedEv", "> 5001 unregisters");
		}

		[Fact]
		public void RecordingAndMonitoringNameWhoRecordsAndMonitors()
		{
			string[] lines = Run("recording", "1001", "2001");
			InOrder(lines, "2001: CalranexTermConnRecordingStartEv SEP000000000001", "2001: CalranexTermConnRecordingEndEv SEP000000000001");
			// On 1001's side the target-info event naming recorder 6000 must come before recording
			// starts.
			InOrder(Events(lines, "1001"), "CalranexTermConnRecordingTargetInfoEv SEP000000000001 by 6000", "CalranexTermConnRecordingStartEv SEP000000000001");
			Assert.Contains("1001 is monitored by none, monitors none, is recorded by 6000", lines);
			// 3001 monitors 2001. The summary lines show each side: 2001 is monitored by 3001 on
			// SEP000000000003, and 3001 monitors 2001 on SEP000000000002.
			lines = Run("monitor", "1001", "2001", "3001");
			InOrder(Events(lines, "2001"), "CalranexTermConnMonitoringStartEv SEP000000000002", "CalranexTermConnMonitorInitiatorInfoEv SEP000000000002 by 3001", "CalranexTermConnMonitoringEndEv SEP000000000002");
			Assert.Contains("3001: CalranexTermConnMonitorTargetInfoEv SEP000000000003 of 2001", lines);
			InOrder(lines, "2001 is monitored by 3001 on SEP000000000003, monitors none, is recorded by none", "3001 is monitored by none, monitors 2001 on SEP000000000002, is recorded by none");
		}

		[Fact]
		public void DeviceDataRemoteDestinationsAndIntercom()
		{
			// The device data reply must arrive before the terminal snapshot completes.
			InOrder(Run("device", "1001"), "reply: <Text>hello</Text>", "1001: CalranexTermSnapshotCompletedEv");
			// The remote destination is made active and then inactive, with a provider change
			// event after each, and ends with none left.
			InOrder(Run("remote", "RDP1"), "remote destination cell 5551234 active True", "provider: CalranexProvTerminalRemoteDestinationChangedEv",
				"remote destination cell 5551234 active False", "provider: CalranexProvTerminalRemoteDestinationChangedEv", "remote destinations: 0");
			// Intercom from 8001 targets 8002 and connects without 8002's phone ringing. The
			// target then reads 8003, the value given for 8001 in the configuration.
			string[] lines = Run("intercom", "8001", "8002");
			InOrder(lines, "intercom target of 8001: 8002", "8001: ConnConnectedEv 8002:Internal:1", "intercom target of 8001: 8003");
			Assert.DoesNotContain("8002: TermConnRingingEv SEP000000000002", lines);
		}

		[Fact]
		public void RequestsInTheWrongStateOrToAnUnknownPartyFail()
		{
			// The wrongstate job prints the exception class and message of each refused request.
			// Each of the three texts must appear verbatim.
			string[] lines = Run("wrongstate", "1001", "2001");
			Assert.Contains("InvalidStateException: Request did not meet pre-conditions.", lines);
			Assert.Contains("PlatformException: Transfer controller is not set and could not find a suitable TerminalConnection.", lines);
			Assert.Contains("InvalidPartyException: Line that was specified, is not found on the device", lines);
		}

		[Fact]
		public void RouteSessionEndsWhenItsCallbackSelectsNoRouteInTime()
		{
			// With no route selected in time, the session ends with RouteEndEvent and no
			// RouteUsedEvent at all.
			string[] lines = Run("routetimeout", "1001", "4001");
			InOrder(lines, "4001: RouteEvent from 1001", "4001: RouteEndEvent");
			Assert.DoesNotContain(lines, l => l.StartsWith("4001: RouteUsedEvent"));
		}
	}
}
