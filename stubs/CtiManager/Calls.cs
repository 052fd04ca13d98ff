// Part of the stand-in for the CTI manager: its call table. It applies the call requests that
// Line and Call send to calls between the lines of the devices file and reports each change to the
// providers that have the lines open, as call and line events. It decides nothing on its own: a
// call rings until it is answered, redirected or picked up, and ends when its parties hang up.
using System.Collections.Generic;
using System.Linq;
using com.calranex.cti.protocol;

namespace CtiManager
{
	/// <summary>One party of a call: a call leg on a line, with the numbers it sees.</summary>
	internal sealed class Leg
	{
		internal int id;
		internal LineEntry line;
		internal GlobalCall call;
		internal int state;
		internal string calling;
		internal string called;
		internal string originalCalled;
		internal string lastRedirecting;
		// Where the leg's RTP goes while its registered device sends media; null when it doesn't.
		internal string mediaRemoteAddress;
		internal int mediaRemotePort;
		// For a supervisor's leg, the leg it monitors, the monitor type and the transaction.
		internal Leg monitored;
		internal int monitorType;
		internal int monitorTransaction;

		/// <summary>The number of the far end: the called party for the caller, else the caller.</summary>
		internal string remote => line.dn == calling ? called : calling;
	}

	/// <summary>A call, by the global call ID its first request gave it (node, id).</summary>
	internal sealed class GlobalCall
	{
		internal int node = CtiManagerServer.NODE;
		internal int id;
		internal readonly List<Leg> legs = new List<Leg>();
	}

	internal sealed class CallTable
	{
		// CALLSTATE values
		internal const int IDLE = 1, OFFERING = 2, ACCEPTED = 3, DIALTONE = 4, DIALING = 5, RINGBACK = 6, CONNECTED = 8, PROCEEDING = 9, ONHOLD = 10;

		// Failure results
		internal const int ILLEGAL_HANDLE = -1932787708;
		internal const int UNDEFINED_LINE = -1932787707;
		internal const int CALL_ALREADY_EXISTS = -1932787705;
		internal const int ILLEGAL_CALLSTATE = -1932787703;
		internal const int HOLD_FAILED = -1932787697;
		internal const int RETRIEVE_FAILED = -1932787695;
		internal const int UNKNOWN_GLOBAL_CALL_HANDLE = -1932787687;
		internal const int REDIRECT_UNKNOWN_DESTINATION = -1932787660;
		internal const int CFWDALL_DESTINATION_INVALID = -1932787596;
		internal const int MSGWAITING_DESTINATION_INVALID = -1932787592;

		/// <summary>CCNCallForwardInformation.FORWARD_ALL_ON</summary>
		private const int FORWARD_ALL_ON = 1;

		/// <summary>STIMULUSBUTTON.VOICEMAIL, the lamp that shows message waiting.</summary>
		private const int VOICEMAIL = 15;

		private readonly CtiManagerServer server;
		private readonly object calls = new object();
		private readonly Dictionary<int, Leg> legs = new Dictionary<int, Leg>();
		private readonly Dictionary<string, GlobalCall> parked = new Dictionary<string, GlobalCall>();
		private int lastLegId;
		// the call reason of a redirect
		private const int REASON_REDIRECT = 6;
		// DEVICETYPE of a CTI route point
		private const int ROUTE_POINT = 73;
		private int lastCallId = 100000;
		private int lastTransactionId;

		internal CallTable(CtiManagerServer server)
		{
			this.server = server;
		}

		/// <summary>Handles the call and call-related line requests; false for any other request.</summary>
		internal bool handle(Session session, Request request)
		{
			lock (calls)
			{
				if (request is CallRequest callRequest)
				{
					Leg leg;
					if (!legs.TryGetValue(callRequest.callLegID, out leg))
					{
						session.fail(request, ILLEGAL_HANDLE, "No call leg " + callRequest.callLegID);
						return true;
					}
					return handleCall(session, callRequest, leg);
				}
				if (!(request is LineRequest lineRequest))
				{
					return false;
				}
				LineEntry line = session.openLine(lineRequest.lineID);
				if (line == null)
				{
					session.fail(request, CtiManagerServer.INVALID_LINE_HANDLE, "Line " + lineRequest.lineID + " is not open");
					return true;
				}
				return handleLine(session, lineRequest, line);
			}
		}

		private bool handleLine(Session session, LineRequest request, LineEntry line)
		{
			if (request is LineMakeCallRequest make)
			{
				LineEntry destination = route(make.destination);
				if (destination == null)
				{
					session.fail(request, UNDEFINED_LINE, "No line has the number " + make.destination);
				}
				else if (callById(make.globalCallManagerID, make.globalCallID) != null)
				{
					session.fail(request, CALL_ALREADY_EXISTS, "Call " + make.globalCallID + " exists");
				}
				else
				{
					Leg caller = makeCall(make.globalCallManagerID, make.globalCallID, line, make.destination, destination);
					var response = Session.answer<LineMakeCallResponse>(request);
					response.callCallManagerID = CtiManagerServer.NODE;
					response.callLegID = caller.id;
					session.send(response);
				}
			}
			else if (request is LineStartMonitorRequest monitor)
			{
				// The supervisor's line gets a call of its own whose far end is the monitored line,
				// named "Monitoring"; the monitored leg hears that monitoring started and who
				// monitors it, the supervisor's leg whom it monitors (coaching in mode 2).
				if (!legs.TryGetValue(monitor.targetCallID, out Leg target) || target.line.dn != monitor.targetDN || target.state != CONNECTED)
				{
					session.fail(request, ILLEGAL_CALLSTATE, "No connected call " + monitor.targetCallID + " on " + monitor.targetDN);
					return true;
				}
				session.send(Session.answer<LineStartMonitorResponse>(request));
				var monitorCall = new GlobalCall { node = monitor.globalCallManagerID, id = monitor.globalCallID };
				Leg supervisor = newLeg(monitorCall, line, CONNECTED, line.dn, target.line.dn, null, null, target);
				supervisor.monitorType = monitor.monitorMode;
				supervisor.monitorTransaction = ++lastTransactionId;
				state(supervisor, CONNECTED, 0);
				send(target, new CallMonitoringStartedEvent { monitorType = supervisor.monitorType, transactionID = supervisor.monitorTransaction });
				int coaching = monitor.monitorMode == 2 ? 3 : 0;
				send(target, attributeInfo(1 + coaching, supervisor, supervisor.monitorTransaction, monitor.toneDirection));
				send(supervisor, attributeInfo(2 + coaching, target, supervisor.monitorTransaction, monitor.toneDirection));
			}
			else if (request is LineSetIntercomTargetRequest intercom)
			{
				line.intercomTarget = intercom.targetNumber;
				session.send(Session.answer<LineSetIntercomTargetResponse>(request));
				server.toLine(line, new LineIntercomTargetChangedEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id, targetNumber = intercom.targetNumber, asciiLabel = intercom.asciiLabel, unicodeLabel = intercom.unicodeLabel });
			}
			else if (request is LineSetCallForwardRequest forward)
			{
				foreach (CtiForwardInfo info in forward.fwdInfo ?? new CtiForwardInfo[0])
				{
					if (info.fwdType == FORWARD_ALL_ON && server.lineByDN(info.fwdDestination) == null)
					{
						session.fail(request, CFWDALL_DESTINATION_INVALID, "No line has the number " + info.fwdDestination);
						return true;
					}
				}
				foreach (CtiForwardInfo info in forward.fwdInfo ?? new CtiForwardInfo[0])
				{
					line.forwardAll = info.fwdType == FORWARD_ALL_ON ? info.fwdDestination : null;
				}
				session.send(Session.answer<LineSetCallForwardResponse>(request));
				server.toLine(line, new LineCallForwardChangedEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id, fwdInfo = forwarding(line) });
			}
			else if (request is LineSetMessageWaitingRequest waiting)
			{
				LineEntry destination = server.lineByDN(waiting.destination);
				if (destination == null)
				{
					session.fail(request, MSGWAITING_DESTINATION_INVALID, "No line has the number " + waiting.destination);
					return true;
				}
				destination.messageWaitingLamp = waiting.lampMode;
				session.send(Session.answer<LineSetMessageWaitingResponse>(request));
				server.toDevice(destination.device, new DeviceLampModeChangedEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = destination.device.id, stimulus = VOICEMAIL, stimulusInstance = destination.instance, lampMode = destination.messageWaitingLamp });
			}
			else if (request is LineGetInfoRequest)
			{
				var response = Session.answer<LineGetInfoResponse>(request);
				Leg[] onLine = legs.Values.Where(l => l.line == line).ToArray();
				response.deviceName = line.device.name;
				response.lineDir = line.dn;
				response.linePartition = line.partition;
				response.numActiveCalls = onLine.Count(l => l.state != ONHOLD);
				response.numCallsOnHold = onLine.Count(l => l.state == ONHOLD);
				response.maxActiveCalls = 4;
				response.maxCallsOnHold = 4;
				response.calls = onLine.Select(l => new CtiCallHandle { callManagerID = CtiManagerServer.NODE, callLegID = l.id }).ToArray();
				response.canTransfer = response.canBlindTransfer = response.canHold = response.canPark = response.canConference = response.canForward = true;
				response.messageWaitingLampMode = line.messageWaitingLamp;
				response.fwdInfo = forwarding(line);
				response.numParkedCalls = parked.Count;
				session.send(response);
			}
			else if (request is LineUnParkRequest unpark)
			{
				if (!parked.TryGetValue(unpark.parkedNumber ?? "", out GlobalCall call))
				{
					session.fail(request, UNKNOWN_GLOBAL_CALL_HANDLE, "Nothing is parked at " + unpark.parkedNumber);
					return true;
				}
				parked.Remove(unpark.parkedNumber);
				session.send(Session.answer<LineUnParkResponse>(request));
				// The line starts the call the request names, connected, and the parked parties move
				// into it.
				var unparked = new GlobalCall { node = unpark.globalCallManagerID, id = unpark.globalCallID };
				Leg unparker = newLeg(unparked, line, CONNECTED, call.legs.Count > 0 ? call.legs[0].line.dn : null, line.dn, null, null);
				state(unparker, CONNECTED, 0);
				moveAll(call, unparked);
			}
			else if (request is LinePickupRequest pickup)
			{
				Leg ringing = legs.Values.FirstOrDefault(l => (l.state == OFFERING || l.state == ACCEPTED) && l.line != line && canPickUp(line, l.line, pickup.pickupType, pickup.target));
				if (ringing == null)
				{
					session.fail(request, UNKNOWN_GLOBAL_CALL_HANDLE, "No ringing call to pick up");
					return true;
				}
				var response = Session.answer<LinePickupResponse>(request);
				response.globalCallManagerID = ringing.call.node;
				response.globalCallID = ringing.call.id;
				session.send(response);
				GlobalCall call = ringing.call;
				end(ringing, 0);
				join(call, line, ringing.calling);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>PICKUPTYPE: 0 the picker's own group, 1 and 2 the group named by target, 3 the line whose number is target.</summary>
		private static bool canPickUp(LineEntry picker, LineEntry ringing, int type, string target)
		{
			switch (type)
			{
				case 0:
					return picker.pickupGroup != null && picker.pickupGroup == ringing.pickupGroup;
				case 3:
					return ringing.dn == target;
				default:
					return ringing.pickupGroup != null && ringing.pickupGroup == target;
			}
		}

		private bool handleCall(Session session, CallRequest request, Leg leg)
		{
			if (request is CallAnswerRequest)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, OFFERING, ACCEPTED)) return true;
				session.send(Session.answer<CallAnswerResponse>(request));
				connect(leg);
			}
			else if (request is CallAcceptRequest)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, OFFERING)) return true;
				session.send(Session.answer<CallAcceptResponse>(request));
				state(leg, ACCEPTED, 0);
				ring(leg);
			}
			else if (request is CallDisconnectRequest)
			{
				session.send(Session.answer<CallDisconnectResponse>(request));
				hangUp(leg);
			}
			else if (request is CallHoldRequest)
			{
				if (!require(session, request, leg, HOLD_FAILED, CONNECTED)) return true;
				session.send(Session.answer<CallHoldResponse>(request));
				state(leg, ONHOLD, 0);
			}
			else if (request is CallRetrieveRequest)
			{
				if (!require(session, request, leg, RETRIEVE_FAILED, ONHOLD)) return true;
				session.send(Session.answer<CallRetrieveResponse>(request));
				state(leg, CONNECTED, 0);
			}
			else if (request is CallDialRequest dial)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				session.send(Session.answer<CallDialResponse>(request));
				digits(leg, dial.digits);
			}
			else if (request is CallPlayDTMFRequest play)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				session.send(Session.answer<CallPlayDTMFResponse>(request));
				digits(leg, play.digits);
				send(leg, new CallPlayDTMFCompleteEvent { digitCount = (play.digits ?? "").Length });
			}
			else if (request is CallRedirectRequest redirect)
			{
				LineEntry destination = route(redirect.destination);
				if (destination == null)
				{
					session.fail(request, REDIRECT_UNKNOWN_DESTINATION, "No line has the number " + redirect.destination);
					return true;
				}
				session.send(Session.answer<CallRedirectResponse>(request));
				GlobalCall call = leg.call;
				end(leg, REASON_REDIRECT);
				offer(call, destination, leg.calling, redirect.destination, leg.originalCalled ?? leg.called, leg.line.dn, REASON_REDIRECT);
			}
			else if (request is CallBlindTransferRequest blind)
			{
				LineEntry destination = route(blind.destination);
				if (destination == null)
				{
					session.fail(request, UNDEFINED_LINE, "No line has the number " + blind.destination);
					return true;
				}
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				session.send(Session.answer<CallBlindTransferResponse>(request));
				GlobalCall call = leg.call;
				end(leg, 0);
				foreach (Leg other in call.legs.ToArray())
				{
					state(other, RINGBACK, 0);
					offer(call, destination, other.line.dn, blind.destination, null, leg.line.dn);
				}
			}
			else if (request is CallBlindConferenceRequest blindConference)
			{
				LineEntry destination = route(blindConference.destination);
				if (destination == null)
				{
					session.fail(request, UNDEFINED_LINE, "No line has the number " + blindConference.destination);
					return true;
				}
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				session.send(Session.answer<CallBlindConferenceResponse>(request));
				offer(leg.call, destination, leg.line.dn, blindConference.destination, null, null);
			}
			else if (request is CallSetupTransferRequest setupTransfer)
			{
				setUpConsult(session, request, leg, setupTransfer.globalCallManagerID, setupTransfer.globalCallID, setupTransfer.destination, Session.answer<CallSetupTransferResponse>(request), r => { r.consultLineDN = leg.line.dn; r.consultLinePartition = leg.line.partition; });
			}
			else if (request is CallSetupConferenceRequest setupConference)
			{
				setUpConsult(session, request, leg, setupConference.globalCallManagerID, setupConference.globalCallID, setupConference.destination, Session.answer<CallSetupConferenceResponse>(request), r => { r.consultLineDN = leg.line.dn; r.consultLinePartition = leg.line.partition; });
			}
			else if (request is CallCompleteTransferRequest || request is CallDirectTransferRequest)
			{
				// A direct transfer joins two calls of the line the same way a consult transfer
				// completes.
				Leg consult = consultLeg(session, request, leg, request is CallDirectTransferRequest direct ? direct.otherCallLegID : ((CallCompleteTransferRequest)request).consultCallLegID);
				if (consult == null) return true;
				session.send(request is CallDirectTransferRequest ? (Response)Session.answer<CallDirectTransferResponse>(request) : Session.answer<CallCompleteTransferResponse>(request));
				GlobalCall call = leg.call;
				GlobalCall consultCall = consult.call;
				// The lines of both calls hear the transfer start, then its end with the
				// controller's two legs idle.
				int transaction = ++lastTransactionId;
				LineEntry[] involved = call.legs.Concat(consultCall.legs).Select(l => l.line).Distinct().ToArray();
				foreach (LineEntry line in involved)
				{
					server.toLine(line, transferStarted(transaction, line, leg, consult));
				}
				end(leg, 0);
				end(consult, 0);
				moveAll(consultCall, call);
				foreach (LineEntry line in involved)
				{
					CtiCallHandle[] idle = line == leg.line ? new[] { new CtiCallHandle { callManagerID = CtiManagerServer.NODE, callLegID = leg.id }, new CtiCallHandle { callManagerID = CtiManagerServer.NODE, callLegID = consult.id } } : new CtiCallHandle[0];
					server.toLine(line, new LineTransferEndedEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id, transactionID = transaction, bSuccess = true, idleCalls = idle });
				}
			}
			else if (request is CallCompleteConferenceRequest completeConference)
			{
				Leg consult = consultLeg(session, request, leg, completeConference.consultCallLegID);
				if (consult == null) return true;
				session.send(Session.answer<CallCompleteConferenceResponse>(request));
				conference(leg, new[] { consult });
			}
			else if (request is CallJoinRequest join)
			{
				// Each other call of the line joins this one, as a consult call does at a conference.
				Leg[] others = join.calls.Select(h => consultLeg(session, request, leg, h.callLegID)).ToArray();
				if (others.Contains(null)) return true;
				session.send(Session.answer<CallJoinResponse>(request));
				conference(leg, others);
			}
			else if (request is CallStartRecordingRequest record)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				session.send(Session.answer<CallStartRecordingResponse>(request));
				// The leg hears who records it (the devices file's recorder), then that recording started.
				if (server.recorderDN != null)
				{
					send(leg, new CallAttributeInfoEvent { callAttributeType = 3, number = server.recorderDN, partition = "", deviceName = "", transactionID = ++lastTransactionId, toneDirection = record.toneDirection, callRecordingType = record.recordingType });
				}
				send(leg, new CallRecordingStartedEvent());
			}
			else if (request is CallStopRecordingRequest)
			{
				session.send(Session.answer<CallStopRecordingResponse>(request));
				send(leg, new CallRecordingEndedEvent { cause = 100, reason = 12 });
			}
			else if (request is CallParkRequest)
			{
				if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return true;
				string slot = server.parkDNs.FirstOrDefault(dn => !parked.ContainsKey(dn));
				if (slot == null)
				{
					session.fail(request, ILLEGAL_CALLSTATE, "No park number is free");
					return true;
				}
				var response = Session.answer<CallParkResponse>(request);
				response.parkedDN = slot;
				session.send(response);
				GlobalCall call = leg.call;
				end(leg, 0);
				parked[slot] = call;
			}
			else if (request is CallGetInfoRequest)
			{
				session.send(info(request, leg));
			}
			else if (request is CallCloseRequest)
			{
				session.send(Session.answer<CallCloseResponse>(request));
			}
			else
			{
				return false;
			}
			return true;
		}

		private static bool require(Session session, Request request, Leg leg, int failure, params int[] states)
		{
			if (states.Contains(leg.state))
			{
				return true;
			}
			session.fail(request, failure, "Call leg " + leg.id + " is in state " + leg.state);
			return false;
		}

		/// <summary>The line a number rings: the line with that number, or where it forwards all calls.</summary>
		private LineEntry route(string dn)
		{
			LineEntry line = server.lineByDN(dn);
			for (int hops = 0; line != null && line.forwardAll != null && hops < 10; hops++)
			{
				line = server.lineByDN(line.forwardAll);
			}
			return line;
		}

		private GlobalCall callById(int node, int id)
		{
			return legs.Values.Select(l => l.call).FirstOrDefault(c => c.node == node && c.id == id);
		}

		private static CtiForwardInfo[] forwarding(LineEntry line)
		{
			return new[] { line.forwardAll == null ? new CtiForwardInfo { fwdType = 0, fwdDestination = "", fwdPartition = "" } : new CtiForwardInfo { fwdType = FORWARD_ALL_ON, fwdDestination = line.forwardAll, fwdPartition = "" } };
		}

		/// <summary>
		/// A call from line to the number dialed, which rings at destination: the caller goes through
		/// dial tone, dialing and proceeding to ringback, the destination is offered the call and rings.
		/// </summary>
		private Leg makeCall(int globalCallNode, int globalCallId, LineEntry line, string dialed, LineEntry destination)
		{
			var call = new GlobalCall { node = globalCallNode, id = globalCallId };
			Leg caller = newLeg(call, line, DIALTONE, line.dn, dialed, null, null);
			state(caller, DIALING, 0);
			state(caller, PROCEEDING, 0);
			state(caller, RINGBACK, 0);
			offer(call, destination, line.dn, dialed, null, null);
			return caller;
		}

		/// <summary>
		/// Offers the call to a line, which then rings; a forwarded call keeps the number first
		/// dialed, a redirected one comes with the redirect reason.
		/// </summary>
		private void offer(GlobalCall call, LineEntry destination, string calling, string dialed, string originalCalled, string lastRedirecting, int reason = 0)
		{
			if (destination.dn != dialed)
			{
				originalCalled = originalCalled ?? dialed;
				lastRedirecting = lastRedirecting ?? dialed;
			}
			Leg offered = newLeg(call, destination, OFFERING, calling, destination.dn, originalCalled, lastRedirecting, reason: reason);
			state(offered, OFFERING, 0);
			// A route point keeps the call offered until its application redirects it; an intercom
			// line answers at once, without ringing.
			if (destination.defaultIntercomTarget != null)
			{
				connect(offered);
			}
			else if (destination.device.type != ROUTE_POINT)
			{
				state(offered, ACCEPTED, 0);
				ring(offered);
			}
		}

		/// <summary>The line's party answers: it and every party that hears ringback are connected.</summary>
		private void connect(Leg leg)
		{
			state(leg, CONNECTED, 0);
			foreach (Leg other in leg.call.legs.ToArray())
			{
				if (other != leg && (other.state == RINGBACK || other.state == PROCEEDING || other.state == DIALING))
				{
					state(other, CONNECTED, 0);
					partyChanged(other, leg.line.dn);
				}
			}
		}

		/// <summary>A party hangs up; a call left with one party ends.</summary>
		private void hangUp(Leg leg)
		{
			GlobalCall call = leg.call;
			end(leg, 0);
			string slot = parked.FirstOrDefault(p => p.Value == call).Key;
			if (slot != null && call.legs.Count == 0)
			{
				parked.Remove(slot);
			}
			else if (slot == null && call.legs.Count == 1)
			{
				end(call.legs[0], 0);
			}
		}

		/// <summary>A party takes over a call, connected at once (unpark, pickup): the others now talk to it.</summary>
		private void join(GlobalCall call, LineEntry line, string calling)
		{
			Leg joined = newLeg(call, line, CONNECTED, calling, line.dn, null, null);
			state(joined, CONNECTED, 0);
			foreach (Leg other in call.legs.ToArray())
			{
				if (other != joined)
				{
					if (other.state != CONNECTED)
					{
						state(other, CONNECTED, 0);
					}
					partyChanged(other, line.dn);
				}
			}
		}

		/// <summary>Holds the call and makes a consult call from the same line under the given global call ID.</summary>
		private void setUpConsult<T>(Session session, Request request, Leg leg, int globalCallNode, int globalCallId, string dialed, T response, System.Action<T> fill) where T : Response
		{
			LineEntry destination = route(dialed);
			if (destination == null)
			{
				session.fail(request, UNDEFINED_LINE, "No line has the number " + dialed);
				return;
			}
			if (!require(session, request, leg, ILLEGAL_CALLSTATE, CONNECTED)) return;
			fill(response);
			session.send(response);
			state(leg, ONHOLD, 0);
			makeCall(globalCallNode, globalCallId, leg.line, dialed, destination);
		}

		/// <summary>
		/// The controller's other calls join its call: the lines of all of them hear the conference
		/// start, the parties move, and the lines hear its end with the controller's other legs idle.
		/// </summary>
		private void conference(Leg controller, Leg[] others)
		{
			int transaction = ++lastTransactionId;
			LineEntry[] involved = controller.call.legs.Concat(others.SelectMany(o => o.call.legs)).Select(l => l.line).Distinct().ToArray();
			foreach (LineEntry line in involved)
			{
				server.toLine(line, new LineConferenceStartedEvent
				{
					lineCallManagerID = CtiManagerServer.NODE,
					lineID = line.id,
					transactionID = transaction,
					controllerDN = controller.line.dn,
					controllerPartition = controller.line.partition,
					controllerName = controller.line.dn,
					controllerDeviceName = controller.line.device.name,
					requestorDN = controller.line.dn,
					requestorName = controller.line.dn,
					requestorDeviceName = controller.line.device.name,
					requestorDNInfo = party(controller.line.dn),
					finalGlobalCallManagerID = controller.call.node,
					finalGlobalCallID = controller.call.id,
					otherGlobalCallManagerIDs = others.Select(o => o.call.node).ToArray(),
					otherGlobalCallIDs = others.Select(o => o.call.id).ToArray(),
					otherCallTypes = new int[others.Length]
				});
			}
			foreach (Leg other in others)
			{
				GlobalCall otherCall = other.call;
				end(other, 0);
				moveAll(otherCall, controller.call);
			}
			state(controller, CONNECTED, 0);
			foreach (LineEntry line in involved)
			{
				CtiCallHandle[] idle = line == controller.line ? others.Select(o => new CtiCallHandle { callManagerID = CtiManagerServer.NODE, callLegID = o.id }).ToArray() : new CtiCallHandle[0];
				server.toLine(line, new LineConferenceEndedEvent { lineCallManagerID = CtiManagerServer.NODE, lineID = line.id, transactionID = transaction, bSuccess = true, idleCalls = idle });
			}
		}

		/// <summary>The start of a transfer by controller of its call (the final call) and other's call, for line.</summary>
		private static LineTransferStartedEvent transferStarted(int transaction, LineEntry line, Leg controller, Leg other)
		{
			return new LineTransferStartedEvent
			{
				lineCallManagerID = CtiManagerServer.NODE,
				lineID = line.id,
				transactionID = transaction,
				controllerDN = controller.line.dn,
				controllerPartition = controller.line.partition,
				controllerName = controller.line.dn,
				controllerDeviceName = controller.line.device.name,
				finalGlobalCallManagerID = controller.call.node,
				finalGlobalCallID = controller.call.id,
				finalCallCallManagerID = CtiManagerServer.NODE,
				finalCallLegID = controller.id,
				otherGlobalCallManagerID = other.call.node,
				otherGlobalCallID = other.call.id,
				otherCallCallManagerID = CtiManagerServer.NODE,
				otherCallLegID = other.id
			};
		}

		private Leg consultLeg(Session session, Request request, Leg leg, int consultLegId)
		{
			if (!legs.TryGetValue(consultLegId, out Leg consult) || consult.line != leg.line || consult.call == leg.call)
			{
				session.fail(request, ILLEGAL_HANDLE, "No consult call " + consultLegId + " on the line");
				return null;
			}
			return consult;
		}

		/// <summary>The parties of one call move into another: each hears the new global call ID.</summary>
		private void moveAll(GlobalCall from, GlobalCall to)
		{
			foreach (Leg moved in from.legs.ToArray())
			{
				from.legs.Remove(moved);
				moved.call = to;
				to.legs.Add(moved);
				var e = new GlobalCallHandleChangedEvent { globalCallManagerID = to.node, globalCallID = to.id, uniqueProtocolCallReference = reference(moved) };
				fillParties(moved, e);
				send(moved, e);
			}
			if (to.legs.Count == 2)
			{
				partyChanged(to.legs[0], to.legs[1].line.dn);
				partyChanged(to.legs[1], to.legs[0].line.dn);
			}
		}

		private Leg newLeg(GlobalCall call, LineEntry line, int state, string calling, string called, string originalCalled, string lastRedirecting, Leg monitored = null, int reason = 0)
		{
			var leg = new Leg { id = ++lastLegId, line = line, call = call, state = state, calling = calling, called = called, originalCalled = originalCalled, lastRedirecting = lastRedirecting, monitored = monitored };
			legs[leg.id] = leg;
			call.legs.Add(leg);
			var e = new NewCallEvent
			{
				lineCallManagerID = CtiManagerServer.NODE,
				lineID = line.id,
				callCallManagerID = CtiManagerServer.NODE,
				callLegID = leg.id,
				state = state,
				globalCallManagerID = call.node,
				globalCallID = call.id,
				deviceName = line.device.name,
				callingParty = calling,
				calledParty = called,
				originalCalledParty = originalCalled,
				lastRedirectingParty = lastRedirecting,
				callingPartyDNInfo = party(calling),
				calledPartyDNInfo = party(called),
				originalCalledPartyDNInfo = party(originalCalled),
				lastRedirectingPartyDNInfo = party(lastRedirecting),
				unModifiedCallingParty = calling,
				unModifiedCalledParty = called,
				unModifiedOriginalCalledParty = originalCalled,
				unModifiedLastRedirectingParty = lastRedirecting,
				callingPartyName = display(calling),
				// A supervisor's far end is named "Monitoring" and given as the far-end line.
				calledPartyName = monitored == null ? display(called) : "Monitoring",
				farEndLineIdDN = monitored?.line.dn,
				farEndLineIdPartition = monitored?.line.partition,
				originalPartyName = display(originalCalled),
				lastRedirectingPartyName = display(lastRedirecting),
				unicodeCallingPartyName = name(calling),
				unicodeCalledPartyName = name(called),
				unicodeOriginalCalledPartyName = name(originalCalled),
				unicodelastRedirectingPartyName = name(lastRedirecting),
				farEndpointCallManagerID = CtiManagerServer.NODE,
				// 1: the far end is a line of this CTI manager.
				farEndpointType = 1,
				callPresentable = true,
				reason = reason,
				uniqueProtocolCallReference = reference(leg)
			};
			server.toLine(line, e);
			return leg;
		}

		private void state(Leg leg, int newState, int reason)
		{
			leg.state = newState;
			send(leg, new CallStateChangedEvent_V2 { state = newState, reason = reason, fwdDestinationPartyDNInfo = new PartyDNInfo_V2 { sipUrl = new SipUrl(), partition = "" } });
			foreach (Leg l in leg.call.legs.Contains(leg) ? leg.call.legs.ToArray() : leg.call.legs.Append(leg).ToArray())
			{
				media(l);
			}
		}

		/// <summary>
		/// A device that registered its media hears where a connected call's RTP goes and comes
		/// from once another party is connected too: its own registered address, and the other
		/// party's (a phone's is 127.0.0.1, port 20000 + twice its device ID). It hears the media
		/// stop as the leg or the other party leaves the connected state.
		/// </summary>
		private void media(Leg leg)
		{
			DeviceEntry device = leg.line.device;
			Leg other = leg.state == CONNECTED && leg.call.legs.Contains(leg) ? leg.call.legs.FirstOrDefault(l => l != leg && l.state == CONNECTED) : null;
			if (device.rtpAddress == null || (other == null) == (leg.mediaRemoteAddress == null))
			{
				return;
			}
			if (other != null)
			{
				leg.mediaRemoteAddress = other.line.device.rtpAddress ?? "127.0.0.1";
				leg.mediaRemotePort = other.line.device.rtpAddress != null ? other.line.device.rtpPort : 20000 + 2 * other.line.device.id;
				server.toDevice(device, new DeviceStartTransmissionEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, lineCallManagerID = CtiManagerServer.NODE, lineID = leg.line.id, callCallManagerID = CtiManagerServer.NODE, callLegID = leg.id, remoteAddress = leg.mediaRemoteAddress, remotePort = leg.mediaRemotePort, packetSize = 20, payloadType = device.payloadType, maxFramesPerPacket = 1, bitRate = 64, localAddress = device.rtpAddress, localPort = device.rtpPort });
				server.toDevice(device, new DeviceStartReceptionEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, lineCallManagerID = CtiManagerServer.NODE, lineID = leg.line.id, callCallManagerID = CtiManagerServer.NODE, callLegID = leg.id, localAddress = device.rtpAddress, localPort = device.rtpPort, packetSize = 20, payloadType = device.payloadType, bitRate = 64, remoteAddress = leg.mediaRemoteAddress, remotePort = leg.mediaRemotePort });
			}
			else
			{
				server.toDevice(device, new DeviceStopTransmissionEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, lineCallManagerID = CtiManagerServer.NODE, lineID = leg.line.id, callCallManagerID = CtiManagerServer.NODE, callLegID = leg.id, address = leg.mediaRemoteAddress, port = leg.mediaRemotePort });
				server.toDevice(device, new DeviceStopReceptionEvent { deviceCallManagerID = CtiManagerServer.NODE, deviceID = device.id, lineCallManagerID = CtiManagerServer.NODE, lineID = leg.line.id, callCallManagerID = CtiManagerServer.NODE, callLegID = leg.id, address = device.rtpAddress, port = device.rtpPort });
				leg.mediaRemoteAddress = null;
			}
		}

		/// <summary>The leg leaves its call: it goes idle, which ends it at the provider.</summary>
		private void end(Leg leg, int reason)
		{
			leg.call.legs.Remove(leg);
			legs.Remove(leg.id);
			state(leg, IDLE, reason);
			// A supervisor that leaves ends the monitoring; a monitored leg that leaves ends the
			// supervisor's call.
			if (leg.monitored != null && legs.ContainsKey(leg.monitored.id))
			{
				send(leg.monitored, new CallMonitoringEndedEvent { monitorType = leg.monitorType, eventCause = 100, cause = 100, transactionID = leg.monitorTransaction });
			}
			foreach (Leg supervisor in legs.Values.Where(l => l.monitored == leg).ToArray())
			{
				end(supervisor, reason);
			}
		}

		private void ring(Leg leg)
		{
			send(leg, new CallRingEvent());
		}

		/// <summary>Each digit reaches the other connected parties as a DTMF event, coded 0-9, 10-13 for A-D, 14 for * and 15 for #.</summary>
		private void digits(Leg leg, string digits)
		{
			foreach (char digit in digits ?? "")
			{
				foreach (Leg other in leg.call.legs.Where(l => l != leg && l.state == CONNECTED))
				{
					send(other, new CallDTMFEvent { digit = "0123456789ABCD*#".IndexOf(digit) });
				}
			}
		}

		/// <summary>The far end of a leg is now the number remote: the provider hears the new parties.</summary>
		private void partyChanged(Leg leg, string remote)
		{
			if (leg.remote == remote)
			{
				return;
			}
			if (leg.line.dn == leg.calling)
			{
				leg.called = remote;
			}
			else
			{
				leg.calling = remote;
			}
			var e = new CallPartyInfoChangedEvent { farEndPointType = 1 };
			fillParties(leg, e);
			send(leg, e);
		}

		/// <summary>Sends an event about the leg to the providers that have its line open.</summary>
		/// <summary>The call attribute info of the given type that names party's line, device and leg.</summary>
		private static CallAttributeInfoEvent attributeInfo(int type, Leg party, int transaction, int toneDirection)
		{
			return new CallAttributeInfoEvent { callAttributeType = type, number = party.line.dn, partition = party.line.partition, deviceName = party.line.device.name, callID = party.id, transactionID = transaction, toneDirection = toneDirection };
		}

		private void send(Leg leg, CallEvent e)
		{
			e.lineCallManagerID = CtiManagerServer.NODE;
			e.lineID = leg.line.id;
			e.callCallManagerID = CtiManagerServer.NODE;
			e.callLegID = leg.id;
			server.toLine(leg.line, e);
		}

		private void fillParties(Leg leg, CallPartyInfoChangedEvent e)
		{
			e.callingParty = leg.calling;
			e.calledParty = leg.called;
			e.originalCalledParty = leg.originalCalled;
			e.lastRedirectingParty = leg.lastRedirecting;
			e.callingPartyDNInfo = party(leg.calling);
			e.calledPartyDNInfo = party(leg.called);
			e.originalCalledPartyDNInfo = party(leg.originalCalled);
			e.lastRedirectingPartyDNInfo = party(leg.lastRedirecting);
			e.unModifiedCallingParty = leg.calling;
			e.unModifiedCalledParty = leg.called;
			e.unModifiedOriginalCalledParty = leg.originalCalled;
			e.unModifiedLastRedirectingParty = leg.lastRedirecting;
			e.callingPartyName = display(leg.calling);
			e.calledPartyName = display(leg.called);
			e.originalCalledPartyName = display(leg.originalCalled);
			e.lastRedirectingPartyName = display(leg.lastRedirecting);
			e.unicodeCallingPartyName = name(leg.calling);
			e.unicodeCalledPartyName = name(leg.called);
			e.unicodeOriginalCalledPartyName = name(leg.originalCalled);
			e.unicodelastRedirectingPartyName = name(leg.lastRedirecting);
		}

		private void fillParties(Leg leg, GlobalCallHandleChangedEvent e)
		{
			e.callingParty = leg.calling;
			e.calledParty = leg.called;
			e.lastRedirectingParty = leg.lastRedirecting;
			e.callingPartyDNInfo = party(leg.calling);
			e.calledPartyDNInfo = party(leg.called);
			e.originalCalledPartyDNInfo = party(leg.originalCalled);
			e.lastRedirectingPartyDNInfo = party(leg.lastRedirecting);
			e.unModifiedCallingParty = leg.calling;
			e.unModifiedCalledParty = leg.called;
			e.unModifiedOriginalCalledParty = leg.originalCalled;
			e.unModifiedLastRedirectingParty = leg.lastRedirecting;
			e.callingPartyName = display(leg.calling);
			e.calledPartyName = display(leg.called);
			e.originalPartyName = display(leg.originalCalled);
			e.lastRedirectingPartyName = display(leg.lastRedirecting);
			e.unicodeCallingPartyName = name(leg.calling);
			e.unicodeCalledPartyName = name(leg.called);
			e.unicodeOriginalCalledPartyName = name(leg.originalCalled);
			e.unicodelastRedirectingPartyName = name(leg.lastRedirecting);
		}

		private CallGetInfoResponse info(Request request, Leg leg)
		{
			var response = Session.answer<CallGetInfoResponse>(request);
			response.deviceName = leg.line.device.name;
			response.callingParty = leg.calling;
			response.calledParty = leg.called;
			response.originalParty = leg.originalCalled;
			response.lastRedirectingParty = leg.lastRedirecting;
			response.callingPartyDNInfo = party(leg.calling);
			response.calledPartyDNInfo = party(leg.called);
			response.originalCalledPartyDNInfo = party(leg.originalCalled);
			response.lastRedirectingPartyDNInfo = party(leg.lastRedirecting);
			response.unModifiedCallingParty = leg.calling;
			response.unModifiedCalledParty = leg.called;
			response.unModifiedOriginalCalledParty = leg.originalCalled;
			response.unModifiedLastRedirectingParty = leg.lastRedirecting;
			response.callingPartyName = display(leg.calling);
			response.calledPartyName = display(leg.called);
			response.originalPartyName = display(leg.originalCalled);
			response.lastRedirectingPartyName = display(leg.lastRedirecting);
			response.unicodeCallingPartyName = name(leg.calling);
			response.unicodeCalledPartyName = name(leg.called);
			response.unicodeOriginalCalledPartyName = name(leg.originalCalled);
			response.unicodelastRedirectingPartyName = name(leg.lastRedirecting);
			return response;
		}

		/// <summary>A party's number, with the partition of its line when it has one here.</summary>
		private PartyDNInfo party(string dn)
		{
			string partition = dn == null ? "" : server.lineByDN(dn)?.partition ?? "";
			return new PartyDNInfo { sipUrl = new SipUrl { user = dn }, unModifiedsipUrl = new SipUrl { user = dn }, partition = partition, voiceMailbox = "" };
		}

		/// <summary>The leg's unique protocol call reference.</summary>
		private static string reference(Leg leg) => "CTI-" + leg.id;

		/// <summary>A party's display name: its number, or empty when there is no such party.</summary>
		private static string display(string dn) => dn ?? "";

		private static UnicodeString name(string dn)
		{
			return new UnicodeString { unicodedisplayName = dn };
		}
	}
}
