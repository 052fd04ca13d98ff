// The README's call jobs: a JTAPI application that opens a provider, observes the addresses it is
// given, runs one job on them and prints each event an address's call observer gets, as
// "ADDRESS: EVENT", with "> STEP" before each step it takes.
//   mono bin/java.exe JtapiCalls SERVER LOGIN PASSWORD JOB ADDRESS...
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;
using javax.telephony;
using javax.telephony.callcenter;
using javax.telephony.callcenter.events;
using javax.telephony.callcontrol;
using javax.telephony.events;
using javax.telephony.media;
using javax.telephony.media.events;
using System.Collections.Generic;
using System.Linq;

public class JtapiCalls : java.lang.Object
{
	private static readonly List<string> lines = new List<string>();

	/// <summary>Where the lines of the current step begin: waitFor looks at those.</summary>
	private static int step;

	/// <summary>
	/// Prints, and keeps, the address and call events of one address, with the DTMF digit it hears
	/// or the party that monitors, is monitored or records.
	/// </summary>
	private sealed class Observer : java.lang.Object, CallControlCallObserver, MediaCallObserver, CallControlAddressObserver
	{
		private readonly string name;

		internal Observer(string name) { this.name = name; }

		public void callChangedEvent(CallEv[] events)
		{
			foreach (CallEv ev in events)
			{
				string detail = ev is MediaTermConnDtmfEv dtmf ? " digit " + dtmf.getDtmfDigit()
					: ev is CalranexTermConnMonitorInitiatorInfoEv initiator ? " by " + initiator.getCalranexMonitorInitiatorInfo().getAddress().getName()
					: ev is CalranexTermConnMonitorTargetInfoEv target ? " of " + target.getCalranexMonitorTargetInfo().getAddress().getName()
					: ev is CalranexTermConnRecordingTargetInfoEv recording ? " by " + recording.getCalranexRecorderInfo().getAddress().getName() : "";
				print(name + ": " + ev + detail);
			}
		}

		public void addressChangedEvent(AddrEv[] events)
		{
			foreach (AddrEv ev in events)
			{
				print(name + ": " + ev);
			}
		}
	}

	/// <summary>Prints the terminal events of one terminal, the media events among them.</summary>
	private sealed class TerminalEvents : java.lang.Object, CalranexTerminalObserver
	{
		private readonly string name;

		internal TerminalEvents(string name) { this.name = name; }

		public void terminalChangedEvent(TermEv[] events)
		{
			foreach (TermEv ev in events)
			{
				print(name + ": " + ev);
				if (ev is CalranexRTPOutputStartedEv output)
				{
					print(name + ": RTP out to " + output.getRTPOutputProperties().getRemoteAddress().getHostAddress() + ":" + output.getRTPOutputProperties().getRemotePort());
				}
				else if (ev is CalranexRTPInputStartedEv input)
				{
					print(name + ": RTP in at " + input.getRTPInputProperties().getLocalAddress().getHostAddress() + ":" + input.getRTPInputProperties().getLocalPort());
				}
			}
		}
	}

	/// <summary>Prints the provider events.</summary>
	private sealed class ProviderEvents : java.lang.Object, ProviderObserver
	{
		public void providerChangedEvent(ProvEv[] events)
		{
			foreach (ProvEv ev in events)
			{
				print("provider: " + ev);
			}
		}
	}

	/// <summary>Routes each call offered at its route point to one number, and prints the route events.</summary>
	private sealed class Router : java.lang.Object, RouteCallback
	{
		private readonly string name;
		private readonly string target;

		internal Router(string name, string target) { this.name = name; this.target = target; }

		public void routeEvent(RouteEvent ev)
		{
			print(name + ": RouteEvent from " + ev.getCallingAddress().getName());
			// Without a target the session is left to time out.
			if (target != null)
			{
				ev.getRouteSession().selectRoute(new[] { target });
			}
		}

		public void reRouteEvent(ReRouteEvent ev) => print(name + ": ReRouteEvent");
		public void routeUsedEvent(RouteUsedEvent ev) => print(name + ": RouteUsedEvent " + ev.getRouteUsed().getName());
		public void routeEndEvent(RouteEndEvent ev) => print(name + ": RouteEndEvent");
	}

	private static void print(string line)
	{
		lock (lines)
		{
			java.lang.System.@out.println(line);
			if (line.StartsWith("> "))
			{
				step = lines.Count;
			}
			lines.Add(line);
			java.lang.Object.instancehelper_notifyAll(lines);
		}
	}

	/// <summary>Waits until address gets an event whose text holds text in this step (10 s at most).</summary>
	private static void waitFor(string address, string text)
	{
		lock (lines)
		{
			long end = java.lang.System.currentTimeMillis() + 10000;
			while (!lines.Skip(step).Any(l => l.StartsWith(address + ": ") && l.Contains(text)))
			{
				if (java.lang.System.currentTimeMillis() >= end)
				{
					throw new java.lang.IllegalStateException(address + " got no " + text);
				}
				java.lang.Object.instancehelper_wait(lines, end - java.lang.System.currentTimeMillis());
			}
		}
	}

	private static Provider provider;

	private static Terminal terminal(string address) => provider.getAddress(address).getTerminals()[0];

	/// <summary>The terminal connection of address's terminal on call.</summary>
	private static CallControlTerminalConnection tc(Call call, string address)
	{
		foreach (Connection connection in call.getConnections())
		{
			if (connection.getAddress().getName() == address)
			{
				return (CallControlTerminalConnection)connection.getTerminalConnections()[0];
			}
		}
		throw new java.lang.IllegalStateException(address + " is not on the call");
	}

	private static void printDestinations(RemoteTerminalImpl mobile)
	{
		foreach (CalranexRemoteDestinationInfo info in mobile.getAllRemoteDestinations())
		{
			print("remote destination " + info.getRemoteDestinationName() + " " + info.getRemoteDestinationNumber() + " active " + info.getIsActiveRD());
		}
	}

	private static Connection connection(Call call, string address) => tc(call, address).getConnection();

	/// <summary>Prints who monitors address's terminal connection on call, whom it monitors and who records it.</summary>
	private static void printAttributes(Call call, string address)
	{
		var terminalConnection = (TerminalConnectionImpl)tc(call, address);
		CalranexMonitorInitiatorInfo initiator = terminalConnection.getCalranexMonitorInitiatorInfo();
		CalranexMonitorTargetInfo target = terminalConnection.getCalranexMonitorTargetInfo();
		CalranexRecorderInfo recorder = terminalConnection.getCalranexRecorderInfo();
		print(address + " is monitored by " + (initiator == null ? "none" : initiator.getAddress().getName() + " on " + initiator.getTerminalName())
			+ ", monitors " + (target == null ? "none" : target.getAddress().getName() + " on " + target.getTerminalName())
			+ ", is recorded by " + (recorder == null ? "none" : recorder.getAddress().getName()));
	}

	/// <summary>from calls to; to answers.</summary>
	private static Call call(string from, string to)
	{
		Call call = dial(from, to, to);
		answer(call, to, from);
		return call;
	}

	/// <summary>from calls to, and the call rings at ringing.</summary>
	private static Call dial(string from, string to, string ringing)
	{
		print("> " + from + " calls " + to);
		Call call = provider.createCall();
		call.connect(terminal(from), provider.getAddress(from), to);
		waitFor(ringing, "TermConnRingingEv");
		return call;
	}

	/// <summary>who answers the call, and from, who called, sees it connected.</summary>
	private static void answer(Call call, string who, string from)
	{
		print("> " + who + " answers");
		tc(call, who).answer();
		waitFor(from, "ConnConnectedEv " + who);
	}

	public static void main(string[] args)
	{
		if (args.Length < 5)
		{
			java.lang.System.@out.println("Usage: JtapiCalls SERVER LOGIN PASSWORD call|hold|transfer|conference|redirect|park|pickup|forward|features|route|media|recording|device|remote|intercom|monitor|routetimeout|wrongstate ADDRESS...");
			return;
		}
		lines.Clear();
		step = 0;
		provider = JtapiPeerFactory.getJtapiPeer(null).getProvider(args[0] + ";login=" + args[1] + ";passwd=" + args[2]);
		for (int i = 0; provider.getState() != Provider.IN_SERVICE && i < 100; i++)
		{
			java.lang.Thread.sleep(100);
		}
		string a = args[4], b = args.Length > 5 ? args[5] : null, c = args.Length > 6 ? args[6] : null;
		try
		{
			// The addresses are observed; the remote job is given a terminal instead.
			for (int i = 4; i < args.Length && args[3] != "remote"; i++)
			{
				var observer = new Observer(args[i]);
				provider.getAddress(args[i]).addObserver(observer);
				provider.getAddress(args[i]).addCallObserver(observer);
				waitFor(args[i], "CalranexAddrInServiceEv");
			}
			run(args[3], a, b, c);
		}
		finally
		{
			java.lang.Thread.sleep(500);
			provider.shutdown();
		}
	}

	private static void run(string job, string a, string b, string c)
	{
		Call first;
		switch (job)
		{
		case "call":
			first = call(a, b);
			print("> " + a + " drops the call");
			((CallControlCall)first).drop();
			waitFor(b, "CallInvalidEv");
			break;
		case "hold":
			first = call(a, b);
			print("> " + a + " holds");
			tc(first, a).hold();
			waitFor(a, "CallCtlTermConnHeldEv");
			print("> " + a + " unholds");
			tc(first, a).unhold();
			waitFor(a, "CallCtlTermConnTalkingEv " + terminal(a).getName());
			connection(first, a).disconnect();
			waitFor(b, "CallInvalidEv");
			break;
		case "transfer":
		case "conference":
			first = call(a, b);
			print("> " + a + " consults " + c);
			CallControlCall consult = (CallControlCall)provider.createCall();
			consult.consult(tc(first, a), c);
			waitFor(c, "TermConnRingingEv");
			answer(consult, c, a);
			if (job == "transfer")
			{
				print("> " + a + " transfers");
				((CallControlCall)first).transfer(consult);
				waitFor(a, "CallObservationEndedEv");
				print("> " + b + " hangs up");
			}
			else
			{
				print("> " + a + " conferences");
				((CallControlCall)first).conference(consult);
				waitFor(c, "ConnConnectedEv " + b);
				print("> " + a + " leaves, then " + b + " hangs up");
				connection(first, a).disconnect();
			}
			connection(first, b).disconnect();
			waitFor(c, "CallInvalidEv");
			break;
		case "redirect":
			first = dial(a, b, b);
			print("> " + b + " redirects to " + c);
			Connection redirected = ((CallControlConnection)connection(first, b)).redirect(c);
			print("redirect returned " + redirected);
			waitFor(c, "TermConnRingingEv");
			answer(first, c, a);
			((CallControlCall)first).drop();
			break;
		case "park":
			first = call(a, b);
			print("> " + b + " parks the call");
			string parkedAt = ((ConnectionImpl)connection(first, b)).park();
			print("parked at " + parkedAt);
			waitFor(b, "CallObservationEndedEv");
			print("> " + c + " unparks it");
			TerminalConnection unparked = ((TerminalImpl)terminal(c)).unPark(provider.getAddress(c), parkedAt);
			waitFor(a, "ConnConnectedEv " + c);
			((CallControlCall)unparked.getConnection().getCall()).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			break;
		case "pickup":
			first = dial(a, b, b);
			print("> " + c + " picks it up");
			Call picked = ((TerminalImpl)terminal(c)).pickup(provider.getAddress(c));
			waitFor(a, "ConnConnectedEv " + c);
			((CallControlCall)picked).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			break;
		case "forward":
			print("> " + b + " forwards all calls to " + c);
			((CallControlAddress)provider.getAddress(b)).setForwarding(new[] { new CallControlForwarding(c, CallControlForwarding.FORWARD_UNCONDITIONALLY) });
			waitFor(b, "CallCtlAddrFwdEv");
			first = dial(a, b, c);
			answer(first, c, a);
			((CallControlCall)first).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			print("> " + b + " cancels forwarding");
			((CallControlAddress)provider.getAddress(b)).cancelForwarding();
			waitFor(b, "CallCtlAddrFwdEv");
			print("forwarding of " + b + ": " + (((CallControlAddress)provider.getAddress(b)).getForwarding() == null ? "none" : "on"));
			break;
		case "features":
			var address = (CallControlAddress)provider.getAddress(a);
			// Do not disturb is a terminal's (the address answers MethodNotSupported).
			print("> " + a + "'s terminal sets do not disturb");
			((TerminalImpl)terminal(a)).setDNDStatus(true);
			print("do not disturb: " + ((TerminalImpl)terminal(a)).getDNDStatus());
			// The lamp is set and cleared; the address doesn't report it (getMessageWaiting is
			// MethodNotSupported).
			print("> " + a + " sets message waiting, then clears it");
			address.setMessageWaiting(true);
			address.setMessageWaiting(false);
			print("message waiting set and cleared");
			break;
		case "route":
			// b is a route point: its callback sends each call on to c.
			var routePoint = (RouteAddress)provider.getAddress(b);
			var router = new Router(b, c);
			routePoint.registerRouteCallback(router);
			print("> " + a + " calls the route point " + b);
			first = provider.createCall();
			first.connect(terminal(a), provider.getAddress(a), b);
			waitFor(c, "TermConnRingingEv");
			waitFor(b, "RouteEndEvent");
			answer(first, c, a);
			((CallControlCall)first).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			print("> " + b + " cancels its route callback");
			routePoint.cancelRouteCallback(router);
			print("route callbacks: " + (routePoint.getRouteCallback() == null ? 0 : routePoint.getRouteCallback().Length));
			break;
		case "media":
			// b is a CTI port: it registers where it takes RTP, a's call to it is answered and
			// its media starts and stops.
			var ctiPort = (BaseMediaTerminalImpl)terminal(b);
			print("> " + b + " registers 127.0.0.1:4000 with G.711");
			ctiPort.addObserver(new TerminalEvents(b));
			ctiPort.register(java.net.InetAddress.getByName("127.0.0.1"), 4000, new CalranexMediaCapability[] { new CalranexG711MediaCapability() }, 1, null, null, 0);
			waitFor(b, "CalranexTermInServiceEv");
			first = call(a, b);
			waitFor(b, "RTP in at");
			print("> " + b + " detects DTMF, " + a + " sends 12#");
			((MediaTerminalConnection)tc(first, b)).setDtmfDetection(true);
			((MediaTerminalConnection)tc(first, a)).generateDtmf("12#");
			waitFor(b, "digit #");
			((CallControlCall)first).drop();
			waitFor(b, "CalranexRTPInputStoppedEv");
			print("> " + b + " unregisters");
			ctiPort.unregister();
			break;
		case "recording":
			first = call(a, b);
			print("> " + a + " starts recording");
			((TerminalConnectionImpl)tc(first, a)).startRecording();
			waitFor(a, "CalranexTermConnRecordingStartEv");
			printAttributes(first, a);
			print("> " + a + " stops recording");
			((TerminalConnectionImpl)tc(first, a)).stopRecording();
			waitFor(a, "CalranexTermConnRecordingEndEv");
			((CallControlCall)first).drop();
			waitFor(b, "CallInvalidEv");
			break;
		case "device":
			var phone = (TerminalImpl)terminal(a);
			phone.addObserver(new TerminalEvents(a));
			// The terminal reports snapshots only while its filter takes them.
			var filter = new CalranexTermEvFilterImpl();
			filter.setSnapshotEnabled(true);
			phone.setFilter(filter);
			print("> " + a + " is sent data");
			print("reply: " + phone.sendData("<Text>hello</Text>"));
			print("> " + a + " takes a snapshot");
			phone.createSnapshot();
			waitFor(a, "CalranexTermSnapshotCompletedEv");
			break;
		case "remote":
			// a is the name of a remote terminal (a mobile), whose remote destinations change.
			var mobile = (RemoteTerminalImpl)provider.getTerminal(a);
			provider.addObserver(new ProviderEvents());
			print("> " + a + " adds the remote destination 5551234 (cell), active");
			// The call returns once the provider has the new list; a first destination is not
			// announced to observers, later changes are.
			mobile.addRemoteDestination("5551234", "cell", true);
			printDestinations(mobile);
			print("> " + a + " makes it inactive");
			mobile.setActiveRemoteDestination("5551234", false);
			waitFor("provider", "CalranexProvTerminalRemoteDestinationChangedEv");
			printDestinations(mobile);
			print("> " + a + " removes it");
			mobile.removeRemoteDestination("5551234");
			waitFor("provider", "CalranexProvTerminalRemoteDestinationChangedEv");
			print("remote destinations: " + (mobile.getAllRemoteDestinations() == null ? 0 : mobile.getAllRemoteDestinations().Length));
			break;
		case "intercom":
			// a and b are intercom lines; a's target becomes b, a calls it and b answers at once.
			var intercom = (CalranexIntercomAddressImpl)provider.getAddress(a);
			print("> " + a + " sets its intercom target to " + b);
			intercom.setIntercomTarget(b, b, b);
			waitFor(a, "IntercomInfoChanged");
			print("intercom target of " + a + ": " + intercom.getIntercomTargetNumber());
			print("> " + a + " calls its intercom target");
			Connection[] intercomCall = intercom.connectIntercom(terminal(a), b);
			waitFor(a, "ConnConnectedEv " + b);
			((CallControlCall)intercomCall[0].getCall()).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			print("> " + a + " resets its intercom target");
			intercom.resetIntercomTarget();
			waitFor(a, "IntercomInfoChanged");
			print("intercom target of " + a + ": " + intercom.getIntercomTargetNumber());
			break;
		case "monitor":
			// c monitors b's call with a, silently, and then hangs up.
			first = call(a, b);
			print("> " + c + " monitors " + b + "'s call");
			Call monitorCall = provider.createCall();
			((CallImpl)monitorCall).startMonitor(terminal(c), provider.getAddress(c), tc(first, b), 1, 2);
			waitFor(b, "CalranexTermConnMonitorInitiatorInfoEv");
			waitFor(c, "CalranexTermConnMonitorTargetInfoEv");
			printAttributes(first, b);
			printAttributes(monitorCall, c);
			print("> " + c + " stops monitoring");
			((CallControlCall)monitorCall).drop();
			waitFor(b, "CalranexTermConnMonitoringEndEv");
			((CallControlCall)first).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			break;
		case "routetimeout":
			// b is a route point whose callback selects no route: the session ends when the
			// route select timeout runs out.
			((RouteAddress)provider.getAddress(b)).registerRouteCallback(new Router(b, null));
			print("> " + a + " calls the route point " + b + ", which selects no route");
			first = provider.createCall();
			first.connect(terminal(a), provider.getAddress(a), b);
			waitFor(b, "RouteEvent");
			waitFor(b, "RouteEndEvent");
			((CallControlCall)first).drop();
			break;
		case "wrongstate":
			first = call(a, b);
			print("> " + b + " answers again");
			try
			{
				tc(first, b).answer();
			}
			catch (InvalidStateException e)
			{
				print("InvalidStateException: " + e.getMessage());
			}
			print("> " + a + " transfers the call to a call that has no parties");
			try
			{
				((CallControlCall)first).transfer(provider.createCall());
			}
			catch (PlatformException e)
			{
				print("PlatformException: " + e.getMessage());
			}
			((CallControlCall)first).drop();
			waitFor(a, "ConnDisconnectedEv " + a);
			print("> " + a + " calls 9999, which no line has");
			try
			{
				provider.createCall().connect(terminal(a), provider.getAddress(a), "9999");
			}
			catch (InvalidPartyException e)
			{
				print("InvalidPartyException: " + e.getMessage());
			}
			break;
		default:
			throw new java.lang.IllegalArgumentException("no job " + job);
		}
	}
}
