/*
 * Holds a snapshot of one line's state taken from a LineGetInfoResponse: call counts and limits,
 * feature flags, forwarding entries, partition and the calls on the line. The constructor copies
 * the response fields and resolves each call handle into a Call object once, so later reads only
 * return stored values. EnumerateGlobalCallIDs and getCtiForwardInfo build a fresh Hashtable on
 * each call instead of caching one.
 */
namespace com.calranex.cti.client.implementation
{
	using System;
	using System.Runtime.CompilerServices;
	using com.calranex.cti.protocol;
	using IKVM.Attributes;
	using java.lang;
	
	using ICCNLine = com.calranex.cti.client.ICCNLine;
	using ICCNLineInfo = com.calranex.cti.client.ICCNLineInfo;
	
	[Implements(new string[] { "com.calranex.cti.client.ICCNLineInfo" })]
	[SourceFile("CTQF")]
	public sealed class LineGetInfo:java.lang.Object, com.calranex.cti.client.ICCNLineInfo
	{
		// When the response carries calls, iccnl must be a Line, because its handle's lineId and
		// session are read to resolve them.
		public LineGetInfo(LineGetInfoResponse lgir, ICCNLine iccnl, Provider p)
		{
			hashCalls = new java.util.Hashtable();
			this.line = iccnl;
			this.deviceName = lgir.deviceName;
			this.lineDir = lgir.lineDir;
			this.numActiveCalls = lgir.numActiveCalls;
			this.maxActiveCalls = lgir.maxActiveCalls;
			this.numCallsOnHold = lgir.numCallsOnHold;
			this.maxCallsOnHold = lgir.maxCallsOnHold;
			this.numHoldPending = lgir.numHoldPending;
			this.maxHoldPending = lgir.maxHoldPending;
			this.calls = lgir.calls;
			this.canTransfer = lgir.canTransfer;
			this.canBlindTransfer = lgir.canBlindTransfer;
			this.canHold = lgir.canHold;
			this.canPark = lgir.canPark;
			this.canConference = lgir.canConference;
			this.canForward = lgir.canForward;
			this.messageWaitingLampMode = lgir.messageWaitingLampMode;
			this.fwdInfo = lgir.fwdInfo;
			this.provider = p;
			this.linePartition = lgir.linePartition;
			this.numParkedCalls = lgir.numParkedCalls;
			if (calls != null)
			{
				// Each call handle is resolved through p.I with the line's id and session, and
				// null results are skipped. hashCalls is therefore keyed by the handle's array
				// index and may have gaps: for handles 0, 1 and 2 with 1 unresolved, only keys 0
				// and 2 remain.
				for (int i = 0; i < calls.Length; i++)
				{
					java.lang.Integer callNumber = new java.lang.Integer(i);
					Call c = p.I(calls[i].callManagerID, calls[i].callLegID, ((Line) iccnl).handle.lineId, ((Line) iccnl).handle.session);
					if (c != null)
						hashCalls.put((object) callNumber, (object) c);
				}
			}
		}
		public com.calranex.cti.client.ICCNLine line;
		public string deviceName;
		public string lineDir;
		public int numActiveCalls;
		public int maxActiveCalls;
		public int numCallsOnHold;
		public int maxCallsOnHold;
		public int numHoldPending;
		public int maxHoldPending;
		// These are the raw call handles from the response, kept alongside the resolved calls in
		// hashCalls.
		public com.calranex.cti.protocol.CtiCallHandle[] calls;
		public bool canTransfer;
		public bool canBlindTransfer;
		public bool canHold;
		public bool canPark;
		public bool canConference;
		public bool canCompleteCall;
		public bool canForward;
		public int messageWaitingLampMode;
		public com.calranex.cti.protocol.CtiForwardInfo[] fwdInfo;
		public Provider provider;
		public string linePartition;
		public java.util.Hashtable hashCalls;
		public int numParkedCalls;
		
		public ICCNLine getLine()
		{
			return line;
		}
		public int getMaxActiveCalls()
		{
			return maxActiveCalls;
		}
		public int getMaxCallsOnHold()
		{
			return maxCallsOnHold;
		}
		public int getMaxHoldPending()
		{
			return maxHoldPending;
		}
		public bool CanTransfer()
		{
			return canTransfer;
		}
		public bool CanBlindTransfer()
		{
			return canBlindTransfer;
		}
		public bool CanHold()
		{
			return canHold;
		}
		public bool CanPark()
		{
			return canPark;
		}
		public bool CanConference()
		{
			return canConference;
		}
		public bool CanCompleteCall()
		{
			return canCompleteCall;
		}
		public bool CanForward()
		{
			return canForward;
		}
		public int getNumActiveCalls()
		{
			return numActiveCalls;
		}
		public int getNumCallsOnHold()
		{
			return numCallsOnHold;
		}
		public int getNumHoldPending()
		{
			return numHoldPending;
		}
		// Returns the resolved Call objects. Hashtable enumeration order is not tied to the keys,
		// so it need not follow handle order.
		public java.util.Enumeration EnumerateCalls()
		{
			return hashCalls.elements();
		}
		// Collects each resolved call's global call ID under new keys counted from 0 in
		// enumeration order. With no resolved calls, the result is an empty enumeration.
		public java.util.Enumeration EnumerateGlobalCallIDs()
		{
			java.util.Hashtable hashCallIDs = new java.util.Hashtable();
			if (hashCalls.size() > 0)
			{
				java.util.Enumeration callEnum = hashCalls.elements();
				int count = 0;
				while (((java.util.Enumeration) callEnum).hasMoreElements())
				{
					com.calranex.cti.client.ICCNCall call = (com.calranex.cti.client.ICCNCall) callEnum.nextElement();
					java.lang.Integer i = new java.lang.Integer(count++);
					hashCallIDs.put((object) i, (object) call.getGlobalCallID());
				}
			}
			return hashCallIDs.elements();
		}
		public int getMessageWaitingLampMode()
		{
			return messageWaitingLampMode;
		}
		public string getLinePartition()
		{
			return linePartition;
		}
		// Maps each forwarding type to its destination. A later entry with the same type replaces
		// the earlier one, so two entries of type 1 leave only the second destination.
		public java.util.Hashtable getCtiForwardInfo()
		{
			java.util.Hashtable fwds = new java.util.Hashtable();
			for (int i = 0; i < fwdInfo.Length; i++)
			{
				int tmpInt = fwdInfo[i].fwdType;
				java.lang.Integer ct = new java.lang.Integer(tmpInt);
				fwds.put((object) ct, (object) fwdInfo[i].fwdDestination);
			}
			return fwds;
		}
		public int getNumParkedCalls()
		{
			return numParkedCalls;
		}
	}
}
