/*
 * Runs one routing session for a call that reaches a route address. A thread runs run(), which
 * starts a RouteSessionTimer, sets the state to ROUTE, hands a route event to each registered
 * RouteCallback and then waits on waitLock until the session goes inactive. Callbacks answer
 * through the selectRoute overloads, which all reach the nine-argument array form; it tries each
 * destination in turn by redirecting the connection, then either fires route-used and ends, or
 * fires re-route when every attempt fails. endRoute, reached also from the timer timeout and from
 * callCleared, accepts or rejects the call, fires route-end at most once and wakes the waiting
 * thread.
 */
using System;
using System.Runtime.CompilerServices;

using com.calranex.jtapi.extensions;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using javax.telephony;
using javax.telephony.callcenter;

#pragma warning disable 1591

namespace com.calranex.jtapi
{
	/// <summary>
	/// One instance serves one call at one route address. state holds 1 ROUTE, 2 ROUTE_USED, 3
	/// ROUTE_END, 4 RE_ROUTE and 5 ROUTECALLBACK_ENDED, as the trace texts name them; cause and
	/// errorValue record the outcome.
	/// </summary>
	[Implements(new[]
	{
		"java.lang.Runnable",
		"com.calranex.jtapi.extensions.CalranexRouteSession"
	})]
	[SourceFile("CTQF")]
	public class RouteSessionImpl : java.lang.Object, Runnable, CalranexRouteSession, RouteSession
	{
		// Reacts to the call being cleared. A reason of 6 is ignored outright. Otherwise, unless
		// the session has already reached ROUTE_END, it ends with errorValue 4, which skips accept
		// and reject in endRoute.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void callCleared(int reason)
		{
			if (reason == 6)
			{
				return;
			}
			if (this.getState() != 3)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] RouteSessionImpl.callCleared() ").toString());
				}
				try
				{
					this.endRoute(4);
				}
				catch (System.Exception caught)
				{
					// Anything that does not map to a java.lang.Exception is rethrown unchanged;
					// mapped exceptions are only traced, so clearing never fails the caller.
					java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(caught, (ByteCodeHelper.MapFlags)0);
					if (exception == null)
					{
						throw;
					}
					this.provider.jtapiDebugTrace("caught exception " + exception.toString());
				}
			}
		}

		// The name is built from the call ID; a call ID of 42 gives "RouteCall:42Thread".
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RouteSessionImpl(CallImpl callImpl, RouteAddressImpl routeAddressImpl, ConnectionImpl connectionImpl)
		{
			this.waitLock = new java.lang.Object();
			this.stateLock = new java.lang.Object();
			this.name = null;
			this.lastDestination = null;
			this.lastErrorCode = -1;
			this.lastModifiedCallingNumber = null;
			this.lastModifiedCallingNumberFlag = -1;
			this.name = new StringBuffer().append("RouteCall:").append((object)callImpl.getCallID()).append("Thread").toString();
			this.call = callImpl;
			this.routeAddress = routeAddressImpl;
			this.connection = connectionImpl;
			this.provider = (ProviderImpl)routeAddressImpl.getProvider();
			// If the route address does not support callbacks, routeCallbacks stays null, and
			// run() then ends the session at once with errorValue 6.
			try
			{
				this.routeCallbacks = routeAddressImpl.getRouteCallback();
			}
			catch (MethodNotSupportedException caught)
			{
				MethodNotSupportedException exception = ByteCodeHelper.MapException<MethodNotSupportedException>(caught, (ByteCodeHelper.MapFlags)1);
				this.provider.jtapiDebugTrace("RouteSessionImpl constructor: caught exception: " + exception.toString());
			}
			
			// Defaults before any routing: errorValue 4 and cause 100, the same cause routeCall
			// sets after a successful redirect.
			this.errorValue = 4;
			this.cause = 100;
			this.active = true;
			this.routeSelected = false;
			// Both caller addresses are read once here from the active call's info and never
			// refreshed afterwards.
			this.callingPartyIpAddr = connectionImpl.getActiveCall().getCallInfo().getCallingPartyIpAddr();
			this.callingPartyIpAddrV6 = connectionImpl.getActiveCall().getCallInfo().getCallingPartyIpAddr_v6();
		}

		public string getName()
		{
			return this.name;
		}

		public ConnectionImpl getCurrentConnection()
		{
			return this.connection;
		}

		// Moves the state to ROUTECALLBACK_ENDED directly, without taking stateLock and without
		// notifying any callback.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void routeCallbackEnded()
		{
			this.state = 5;
			this.provider.jtapiImplDebugTrace("RouteSession state = ROUTECALLBACK_ENDED");
		}

		public Call getCall()
		{
			return this.call;
		}

		public RouteAddress getRouteAddress()
		{
			return this.routeAddress;
		}

		public java.net.InetAddress getCallingPartyIpAddr()
		{
			return this.callingPartyIpAddr;
		}

		public java.net.InetAddress getCallingPartyIpAddr_v6()
		{
			return this.callingPartyIpAddrV6;
		}

		// Timer expiry path. It acts only while no route has been selected, so a selectRoute in
		// progress, which sets routeSelected first, blocks it. It ends the session with errorValue
		// 5 and cause 101.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void selectRouteTimeout()
		{
			if (!this.routeSelected)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("Timeout for selectRoute, ending this RouteSession");
				}
				this.errorValue = 5;
				this.cause = 101;
				try
				{
					this.endRoute(this.errorValue);
				}
				catch (System.Exception caught)
				{
					java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(caught, (ByteCodeHelper.MapFlags)0);
					if (exception == null)
					{
						throw;
					}
					this.provider.jtapiDebugTrace("caught exception " + exception.toString());
				}
			}
		}

		// Produces "<call>/RA: <route address>", which every trace in this class uses as its
		// bracketed prefix.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			StringBuffer buffer = new StringBuffer(48);
			buffer.append((object)this.call);
			buffer.append("/RA: ");
			buffer.append((object)this.routeAddress);
			return buffer.toString();
		}

		// Ends the session. Once a route has been selected, values 0 to 3 are ignored, while 4 and
		// above still end it; for example, 4 comes from callCleared, 5 from the timeout, 6 when
		// there are no callbacks and 7 when the caller disconnects. Setting routeSelected also
		// makes later selectRoute calls return at once.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void endRoute(int i)
		{
			if (this.provider.jtapiDebugTraceEnabled())
			{
				this.provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: endRoute(").append(i).append(")").toString());
			}
			if (this.routeSelected && i <= 3)
			{
				return;
			}
			this.routeSelected = true;
			try
			{
				// Provider state 16 is the only one accepted. Otherwise the session is torn down
				// without firing route-end here; run()'s finally block fires it once the waiting
				// thread wakes.
				this.checkProviderInService(this.provider.getState() == 16, "PreCondition For RouteSession.endRoute Failed");
			}
			catch (ProviderUnavailableException caught)
			{
				ProviderUnavailableException exception = ByteCodeHelper.MapException<ProviderUnavailableException>(caught, (ByteCodeHelper.MapFlags)1);
				this.provider.jtapiDebugTrace("endRoute: caught provider unavailable exception: " + exception.toString());
				this.endThisRouteSession();
				return;
			}
			// Values 4 and 7 neither accept nor reject the call. Value 2 leaves the call to be
			// rejected at the route point. Every other value accepts the connection.
			if (i != 4 && i != 7)
			{
				try
				{
					if (i == 2)
					{
						// In RE_ROUTE, when the last redirect failed with this one stored error
						// code, the last destination is redirected again with the drop flag set.
						// It reuses the calling search space and calling number that routeCall
						// saved.
						if (this.state == 4)
						{
							if (this.lastErrorCode == -1932787660)
							{
								if (this.provider.jtapiImplDebugTraceEnabled())
								{
									this.provider.jtapiImplDebugTrace("Valid Error Value for endRoute(): redirect drop on failure will reject the call at the RoutePoint");
								}
								this.connection.redirect(this.lastDestination, true, this.lastCallingSearchSpace, 0, 0, this.lastDestination, this.lastModifiedCallingNumber, this.lastModifiedCallingNumberFlag);
								this.lastErrorCode = -1;
							}
							else if (this.provider.jtapiImplDebugTraceEnabled())
							{
								this.provider.jtapiImplDebugTrace("Valid Error Value for endRoute(): CTINewCallAcceptTimeout will reject the call at the RoutePoint");
							}
						}
						else if (this.provider.jtapiImplDebugTraceEnabled())
						{
							this.provider.jtapiImplDebugTrace("Valid Error Value for endRoute(): CTINewCallAcceptTimeout will reject the call at the RoutePoint");
						}
					}
					else
					{
						if (this.provider.jtapiImplDebugTraceEnabled())
						{
							this.provider.jtapiImplDebugTrace("Valid Error Value for endRoute(): Accept the call at the RoutePoint");
						}
						this.connection.accept();
					}
				}
				catch (System.Exception caught)
				{
					java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(caught, (ByteCodeHelper.MapFlags)0);
					if (exception == null)
					{
						throw;
					}
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace("Exception in accepting the call " + exception.toString());
					}
					// Any failure while accepting or redirecting is traced and clears the stored
					// error code; the session still ends below.
					this.lastErrorCode = -1;
				}
			}
			// errorValue is set before the event fires, so listeners see the final value, and
			// endThisRouteSession runs last to wake run().
			this.errorValue = i;
			this.fireRouteEndEvent();
			this.endThisRouteSession();
		}

		// The check and the set happen under stateLock, so route-end fires at most once even when
		// endRoute and run()'s finally block race. Callbacks are invoked outside the lock, and
		// each one receives a new event object.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fireRouteEndEvent()
		{
			object obj = this.stateLock;
			lock (obj)
			{
				if (3 == this.state)
				{
					return;
				}
				this.state = 3;
			}
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace("RouteSession state = ROUTE_END");
			}
			if (this.routeCallbacks != null)
			{
				int index = 0;
				while (index < this.routeCallbacks.Length)
				{
					this.routeCallbacks[index].routeEndEvent(new RouteEndEventImpl(this));
					index++;
				}
			}
		}

		// A calling search space outside 0 to 2 is reset to 0 before the call is delegated.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr, int i)
		{
			if (i < 0 || i > 2)
			{
				i = 0;
			}
			this.selectRoute(strarr, i, null, null, null, null, null);
		}

		// Adds the default feature priority of 1.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int i, string[] strarr2, string[] strarr3, int[] iarr, string[] strarr4, string[] strarr5)
		{
			this.selectRoute(strarr1, i, strarr2, strarr3, iarr, strarr4, strarr5, 1);
		}

		// Spreads the single calling search space and feature priority over every destination;
		// with three destinations, i1 = 2 and i2 = 1, this gives {2,2,2} and {1,1,1}. A null
		// destination list leaves both arrays null, and the main overload then ends the session.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int i1, string[] strarr2, string[] strarr3, int[] iarr, string[] strarr4, string[] strarr5, int i2)
		{
			int[] callingSearchSpaces = null;
			int[] featurePriorities = null;
			byte[][] routeData = null;
			if (strarr1 != null)
			{
				callingSearchSpaces = new int[strarr1.Length];
				featurePriorities = new int[strarr1.Length];
				int index = 0;
				while (index < strarr1.Length)
				{
					callingSearchSpaces[index] = i1;
					featurePriorities[index] = i2;
					index++;
				}
			}
			this.selectRoute(strarr1, callingSearchSpaces, strarr2, strarr3, iarr, strarr4, strarr5, featurePriorities, routeData);
		}

		// Main selection path, to which every overload leads. All arrays are parallel to strarr1
		// by index, and a missing or shorter array gives that index its default. The method is
		// synchronized, but endRoute and the timer path are not, so routeSelected is what
		// serializes selection against ending.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int[] iarr1, string[] strarr2, string[] strarr3, int[] iarr2, string[] strarr4, string[] strarr5, int[] iarr3, byte[][] barr)
		{
			// Builds the trace text only; the arrays are printed as "{a,b,null}", and iarr1 is
			// appended as an object reference.
			if (this.provider.jtapiDebugTraceEnabled())
			{
				if (strarr1 != null)
				{
					StringBuffer routes = new StringBuffer(32);
					routes.append("{");
					for (int i = 0; i < strarr1.Length; i++)
					{
						if (strarr1[i] == null)
						{
							routes.append("null");
						}
						else
						{
							routes.append(strarr1[i]);
						}
						if (i < strarr1.Length - 1)
						{
							routes.append(",");
						}
					}
					routes.append("}");
					if (strarr2 != null)
					{
						StringBuffer callingNumbers = new StringBuffer(32);
						callingNumbers.append("{");
						for (int j = 0; j < strarr2.Length; j++)
						{
							if (strarr2[j] == null)
							{
								callingNumbers.append("null");
							}
							else
							{
								callingNumbers.append(strarr2[j]);
							}
							if (j < strarr2.Length - 1)
							{
								callingNumbers.append(",");
							}
						}
						callingNumbers.append("}");
						this.provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: selectRoute(").append((object)routes).append(", ").append((object)iarr1).append(", ").append((object)callingNumbers).append(")").toString());
					}
					else
					{
						this.provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: selectRoute(").append((object)routes).append(", ").append((object)iarr1).append(", ").append(" null").append(")").toString());
					}
				}
				else
				{
					this.provider.traceRequest(new StringBuffer().append("[").append((object)this).append("]Request: selectRoute(null)").toString());
				}
			}
			// A second selection after one has started or ended is ignored; only a full failure,
			// handled at the bottom of this method, clears the flag again.
			if (this.routeSelected)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("A Route has already been selected for " + Thread.currentThread().getName());
				}
				return;
			}
			// Set before the checks so that the timeout path cannot end the session while an
			// attempt is running.
			this.routeSelected = true;
			if (this.provider.miscDebugTraceEnabled())
			{
				this.provider.miscDebugTrace(" Current threadThread = " + Thread.currentThread().getName());
				this.provider.miscDebugTrace("RouteSession.routeSelected");
			}
			try
			{
				// Requires provider state 16 and a session state of ROUTE or RE_ROUTE. Either
				// failure ends the session as caller-disconnected, with errorValue 7 and cause
				// 104, which endRoute accepts because 7 is above 3.
				this.checkProviderInService(this.provider.getState() == 16, "PreCondition for RouteSession.selectRoute Failed");
				this.checkState(this.getState() == 1 || this.getState() == 4, "PreCondition for RouteSession.selectRoute Failed");
			}
			catch (InvalidStateException caught)
			{
				InvalidStateException exception = ByteCodeHelper.MapException<InvalidStateException>(caught, (ByteCodeHelper.MapFlags)1);
				this.provider.jtapiImplDebugTrace("selectRoute: InvalidStateExceptionImpl, RouteSession should be in ROUTE or RE_ROUTE state to select a route, Terminating RouteSession " + exception.toString());
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("InvalidStateExceptionImpl, Terminating RouteSession");
				}
				this.endRouteCallerDisconnected();
				return;
			}
			catch (ProviderUnavailableException caught)
			{
				ProviderUnavailableException exception = ByteCodeHelper.MapException<ProviderUnavailableException>(caught, (ByteCodeHelper.MapFlags)1);
				this.provider.jtapiImplDebugTrace("selectRoute: ProviderUnavailableExceptionImpl, Provider not in Service. Terminating RouteSession " + exception.toString());
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("ProviderUnavailableExceptionImpl, Terminating RouteSession");
				}
				this.endRouteCallerDisconnected();
				return;
			}
			
			// An empty or null list ends the session with value 1 and cause 103. routeSelected
			// is cleared first so that endRoute does not take its early return for value 1.
			if (strarr1 == null || strarr1.Length == 0)
			{
				this.provider.jtapiImplDebugTrace("Invalid Destination provided by RouteCallback");
				this.cause = 103;
				this.errorValue = 1;
				this.routeSelected = false;
				this.endRoute(this.errorValue);
				return;
			}
			// Destinations are tried strictly in order; the first successful redirect wins. The
			// state is rechecked before each attempt because clearing or ending may change it
			// while an earlier attempt is still running.
			for (int k = 0; k < strarr1.Length; k++)
			{
				try
				{
					this.checkState(this.getState() == 1 || this.getState() == 4, "PreCondition for RouteSession.selectRoute Failed");
				}
				catch (InvalidStateException caught)
				{
					InvalidStateException exception = ByteCodeHelper.MapException<InvalidStateException>(caught, (ByteCodeHelper.MapFlags)1);
					this.provider.jtapiImplDebugTrace("selectRoute: InvalidStateExceptionImpl, RouteSession should be in ROUTE or RE_ROUTE state to select a route, Terminating RouteSession " + exception.toString());
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace("InvalidStateExceptionImpl, Terminating RouteSession");
					}
					this.endRouteCallerDisconnected();
					return;
				}
				string modifiedCallingNumber;
				int modifiedCallingNumberFlag;
				
				// The flag is 1 only when a non-null modified calling number is present for this
				// index; otherwise it is 0.
				if (strarr2 != null && k < strarr2.Length)
				{
					modifiedCallingNumber = strarr2[k];
					modifiedCallingNumberFlag = ((modifiedCallingNumber == null) ? 0 : 1);
				}
				else
				{
					modifiedCallingNumber = null;
					modifiedCallingNumberFlag = 0;
				}
				int originalCalledOption;
				// Only 0 and 1 are accepted: 0 stays 0, 1 is passed on as 2, and any other value
				// falls back to 0.
				if (iarr2 != null && k < iarr2.Length)
				{
					if (iarr2[k] > 1 || iarr2[k] < 0)
					{
						this.provider.jtapiImplDebugTrace("Invalid value for preferedOriginalCalledOption[" + k + "] reseting to default");
						originalCalledOption = 0;
					}
					else
					{
						this.provider.jtapiImplDebugTrace("PreferedOriginalCalledOption = " + iarr2[k]);
						if (iarr2[k] == 0)
						{
							originalCalledOption = 0;
						}
						else
						{
							originalCalledOption = 2;
						}
					}
				}
				else
				{
					originalCalledOption = 0;
				}
				string preferredOriginalCalled;
				if (strarr3 != null && k < strarr3.Length)
				{
					preferredOriginalCalled = strarr3[k];
					if (preferredOriginalCalled == null)
					{
						this.provider.jtapiImplDebugTrace("PreferedOriginalCalled in null");
					}
				}
				else
				{
					preferredOriginalCalled = null;
					this.provider.jtapiImplDebugTrace("PreferedOriginalCalled in null");
				}
				string fac;
				if (strarr4 != null && k < strarr4.Length)
				{
					fac = strarr4[k];
					if (fac == null)
					{
						this.provider.jtapiImplDebugTrace("fac in null");
					}
				}
				else
				{
					fac = null;
					this.provider.jtapiImplDebugTrace("fac in null");
				}
				string cmc;
				if (strarr5 != null && k < strarr5.Length)
				{
					cmc = strarr5[k];
					if (cmc == null)
					{
						this.provider.jtapiImplDebugTrace("cmc in null");
					}
				}
				else
				{
					cmc = null;
					this.provider.jtapiImplDebugTrace("cmc in null");
				}
				// Each calling search space must lie between 0 and 2, and each feature priority
				// between 1 and 3. Out-of-range values revert to 0 and 1; for example, a priority
				// of 5 becomes 1.
				int callingSearchSpace;
				if (iarr1 != null && k < iarr1.Length)
				{
					if (iarr1[k] < 0 || iarr1[k] > 2)
					{
						this.provider.jtapiImplDebugTrace(new StringBuffer().append("Invalid value for callingSearchSpace[").append(k).append("]= ").append(iarr1[k]).append("  reseting to default").toString());
						callingSearchSpace = 0;
					}
					else
					{
						callingSearchSpace = iarr1[k];
					}
				}
				else
				{
					callingSearchSpace = 0;
				}
				int featurePriority;
				if (iarr3 != null && k < iarr3.Length)
				{
					if (iarr3[k] < 1 || iarr3[k] > 3)
					{
						this.provider.jtapiImplDebugTrace(new StringBuffer().append("Invalid value for featurePriority[").append(k).append("]= ").append(iarr3[k]).append("  reseting to default").toString());
						featurePriority = 1;
					}
					else
					{
						featurePriority = iarr3[k];
					}
				}
				else
				{
					featurePriority = 1;
				}
				byte[] routeData;
				if (barr != null && k < barr.Length)
				{
					if (barr[k] != null)
					{
						routeData = barr[k];
					}
					else
					{
						routeData = null;
					}
				}
				else
				{
					routeData = null;
				}
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("### modifyingCgNumber [").append(k).append("]= ").append(modifiedCallingNumber).append("### feature priority[").append(k).append("]= ").append(featurePriority).append("### callingSearchSpace[").append(k).append("]=").append(callingSearchSpace).toString());
				// On success the session moves to ROUTE_USED and then checks that the provider is
				// still in service and the state is really 2. It then ends with errorValue 4, so
				// the call is neither accepted nor rejected again.
				if (this.routeCall(strarr1[k], callingSearchSpace, modifiedCallingNumber, modifiedCallingNumberFlag, preferredOriginalCalled, originalCalledOption, fac, cmc, featurePriority, routeData))
				{
					this.fireRouteUsedEvent(strarr1[k], k);
					try
					{
						this.checkProviderInService(this.provider.getState() == 16, "RouteSession.selectRoute PostCondition Failed");
						this.checkState(this.getState() == 2, "RouteSession.selectRoute PostCondition Failed");
					}
					catch (InvalidStateException caught)
					{
						InvalidStateException exception = ByteCodeHelper.MapException<InvalidStateException>(caught, (ByteCodeHelper.MapFlags)1);
						this.provider.jtapiDebugTrace("selectRoute: caught invalid state exception " + exception.toString());
						this.endRouteCallerDisconnected();
						return;
					}
					catch (ProviderUnavailableException caught)
					{
						ProviderUnavailableException exception = ByteCodeHelper.MapException<ProviderUnavailableException>(caught, (ByteCodeHelper.MapFlags)1);
						this.provider.jtapiDebugTrace("selectRoute: caught ptovider unavailable exception " + exception.toString());
						this.endRouteCallerDisconnected();
						return;
					}
					this.errorValue = 4;
					this.endRoute(this.errorValue);
					return;
				}
				// Cause 104 from routeCall means the caller is gone, so the remaining destinations
				// are skipped.
				if (this.cause == 104)
				{
					this.provider.jtapiImplDebugTrace("Calling party has been disconnected and Route Point is now in Idle state");
					break;
				}
			}
			// Reached after a break or after the last failure. A caller-disconnected cause ends
			// the session with errorValue 7.
			if (this.cause == 104)
			{
				this.errorValue = 7;
				this.endRoute(this.errorValue);
				return;
			}
			// Every destination failed. The flag is cleared so callbacks may select again, the
			// timer is restarted, and RE_ROUTE is fired; getCause() keeps the cause of the last
			// failed attempt.
			this.routeSelected = false;
			this.timer.resetTimerSession();
			this.fireReRouteEvent();
		}

		// Throws ProviderUnavailableExceptionImpl with code 161 when the condition is false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.ProviderUnavailableException" })]
		private void checkProviderInService(bool condition, string message)
		{
			if (!condition)
			{
				throw new ProviderUnavailableExceptionImpl(161, message);
			}
		}

		public int getState()
		{
			return this.state;
		}

		// The thrown exception carries this session and its current state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.InvalidStateException" })]
		private void checkState(bool condition, string message)
		{
			if (!condition)
			{
				throw new InvalidStateExceptionImpl((object)this, 1, this.state, message);
			}
		}

		// Shared exit for failed preconditions: errorValue 7 with cause 104.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		private void endRouteCallerDisconnected()
		{
			this.errorValue = 7;
			this.cause = 104;
			this.endRoute(this.errorValue);
		}

		// Returns true only when the redirect returns normally, setting cause 100. Each failure
		// maps to a cause and returns false: invalid state gives 104, invalid party and
		// unavailable resource give 103, privilege violation gives 102, any other Java exception
		// gives 105, and platform errors are decided by their error code.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		private bool routeCall(string destination, int callingSearchSpace, string modifiedCallingNumber, int modifiedCallingNumberFlag, string preferredOriginalCalled, int originalCalledOption, string fac, string cmc, int featurePriority, byte[] routeData)
		{
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] Attempted Routing Call to Address ").append(destination).toString());
			}
			try
			{
				if (callingSearchSpace < 0 || callingSearchSpace > 2)
				{
					callingSearchSpace = 0;
				}
				// The attempt's parameters and a cleared error code are stored before redirecting,
				// so endRoute(2) can repeat this redirect with the drop flag set.
				this.lastDestination = destination;
				this.lastCallingSearchSpace = callingSearchSpace;
				this.lastModifiedCallingNumber = modifiedCallingNumber;
				this.lastModifiedCallingNumberFlag = modifiedCallingNumberFlag;
				this.lastErrorCode = -1;
				this.connection.redirect(destination, false, callingSearchSpace, originalCalledOption, 0, preferredOriginalCalled, modifiedCallingNumber, modifiedCallingNumberFlag, fac, cmc, featurePriority, routeData);
			}
			catch (InvalidStateException caught)
			{
				InvalidStateException exception = ByteCodeHelper.MapException<InvalidStateException>(caught, (ByteCodeHelper.MapFlags)1);
				this.cause = 104;
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] InvalidStateExceptionImpl thrown: ").append(exception.getMessage()).toString());
				return false;
			}
			catch (InvalidPartyException caught)
			{
				InvalidPartyException exception = ByteCodeHelper.MapException<InvalidPartyException>(caught, (ByteCodeHelper.MapFlags)1);
				this.cause = 103;
				// An exception that carries an error code has that code kept in lastErrorCode,
				// where endRoute can inspect it.
				if (exception is CalranexJtapiException)
				{
					this.lastErrorCode = ((CalranexJtapiException)exception).getErrorCode();
				}
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] InvalidPartyExceptionImpl thrown: ").append(exception.getMessage()).toString());
				return false;
			}
			catch (PrivilegeViolationException caught)
			{
				PrivilegeViolationException exception = ByteCodeHelper.MapException<PrivilegeViolationException>(caught, (ByteCodeHelper.MapFlags)1);
				this.cause = 102;
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] PrivelegeViolationException thrown: ").append(exception.getMessage()).toString());
				return false;
			}
			catch (ResourceUnavailableException caught)
			{
				ResourceUnavailableException exception = ByteCodeHelper.MapException<ResourceUnavailableException>(caught, (ByteCodeHelper.MapFlags)1);
				this.cause = 103;
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("]ResourceUnavailableExceptionImpl thrown: ").append(exception.getMessage()).toString());
				return false;
			}
			catch (PlatformException caught)
			{
				PlatformException exception = ByteCodeHelper.MapException<PlatformException>(caught, (ByteCodeHelper.MapFlags)1);
				if (exception is CalranexJtapiException)
				{
					this.lastErrorCode = ((CalranexJtapiException)exception).getErrorCode();
				}
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("]PlatformExceptionImpl thrown : ").append(exception.getMessage()).toString());
				// Because lastErrorCode was reset before the redirect, a platform exception
				// without an error code leaves -1 here and gives cause 103. Two codes map to 104,
				// which stops the loop in selectRoute; five other codes are copied straight into
				// cause.
				int errorCode = this.lastErrorCode;
				if (errorCode == -1932787661 || errorCode == -1932787654)
				{
					this.cause = 104;
				}
				else if (errorCode == -1932787510)
				{
					this.cause = -1932787510;
				}
				else if (errorCode == -1932787509)
				{
					this.cause = -1932787509;
				}
				else if (errorCode == -1932787508)
				{
					this.cause = -1932787508;
				}
				else if (errorCode == -1932787507)
				{
					this.cause = -1932787507;
				}
				else if (errorCode == -1932787506)
				{
					this.cause = -1932787506;
				}
				else
				{
					this.cause = 103;
				}
				return false;
			}
			
			catch (System.Exception caught)
			{
				java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(caught, (ByteCodeHelper.MapFlags)0);
				if (exception == null)
				{
					throw;
				}
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("]Exception thrown : ").append(exception.getMessage()).toString());
				this.cause = 105;
				return false;
			}
			this.cause = 100;
			return true;
		}

		// Fires only on the first change into ROUTE_USED and is skipped once the session is used
		// or ended. Each callback receives the chosen destination and its index in the list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fireRouteUsedEvent(string selectedRoute, int selectedIndex)
		{
			object obj = this.stateLock;
			lock (obj)
			{
				if (2 == this.state || 3 == this.state)
				{
					return;
				}
				this.state = 2;
			}
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] RouteSession state = ROUTE_USED,  SelectedRoute=").append(selectedRoute).append(" SelectedIndex=").append(selectedIndex).toString());
			}
			if (this.routeCallbacks != null)
			{
				int index = 0;
				while (index < this.routeCallbacks.Length)
				{
					this.routeCallbacks[index].routeUsedEvent(new RouteUsedEventImpl(this, selectedRoute, selectedIndex));
					index++;
				}
			}
		}

		// Allowed only from ROUTE or RE_ROUTE, so it can fire again after each fully failed
		// selection but never after use or end.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fireReRouteEvent()
		{
			object obj = this.stateLock;
			lock (obj)
			{
				if (this.getState() != 1 && this.getState() != 4)
				{
					return;
				}
				this.state = 4;
			}
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace("RouteSession state = RE_ROUTE");
			}
			if (this.routeCallbacks != null)
			{
				int index = 0;
				while (index < this.routeCallbacks.Length)
				{
					this.routeCallbacks[index].reRouteEvent(new ReRouteEventImpl(this));
					index++;
				}
			}
		}

		// Detaches the session from its route address, clears active before notifying, and stops
		// the timer. notifyAll on waitLock then lets run() leave its wait loop.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void endThisRouteSession()
		{
			this.routeAddress.endRouteSession(this);
			this.active = false;
			this.timer.stopTimerSession();
			object obj = this.waitLock;
			lock (obj)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("] RouteSessionImpl.endThisRouteSession() notifying RouteSesssionImplThread").toString());
				}
				java.lang.Object.instancehelper_notifyAll(this.waitLock);
			}
		}

		// Body of the session thread. The timer is created here, so run() must start before
		// selectRoute or endThisRouteSession touch it. Each callback receives a route event with
		// the state already at ROUTE.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void run()
		{
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("]RouteSession state = ROUTE").toString());
			}
			this.timer = new RouteSessionTimer(this, this);
			this.timer.start();
			this.timer.startTimerSession();
			if (this.routeCallbacks != null)
			{
				this.state = 1;
				int index = 0;
				while (index < this.routeCallbacks.Length)
				{
					this.routeCallbacks[index].routeEvent(new RouteEventImpl(this));
					index++;
				}
			}
			else
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace("No Callback registered for the address, ending this RouteSession");
				}
				// With no callbacks the session ends with errorValue 6, which accepts the call,
				// and run() returns without waiting.
				this.errorValue = 6;
				try
				{
					this.endRoute(this.errorValue);
					return;
				}
				catch (System.Exception caught)
				{
					java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(caught, (ByteCodeHelper.MapFlags)0);
					if (exception == null)
					{
						throw;
					}
					this.provider.jtapiDebugTrace("caught exception " + exception.toString());
				}
			}
			
			try
			{
				// The wait sits inside a loop over active, so any wakeup before
				// endThisRouteSession has cleared the flag simply waits again.
				while (this.active)
				{
					object obj = this.waitLock;
					lock (obj)
					{
						if (this.provider.jtapiImplDebugTraceEnabled())
						{
							this.provider.jtapiImplDebugTrace(new StringBuffer().append("[").append((object)this).append("]RouteSesssionImpl.wait()").toString());
						}
						java.lang.Object.instancehelper_wait(this.waitLock);
					}
				}
			}
			catch (InterruptedException caught)
			{
				InterruptedException exception = ByteCodeHelper.MapException<InterruptedException>(caught, (ByteCodeHelper.MapFlags)1);
				this.provider.jtapiDebugTrace("caught exception " + exception.toString());
			}
			finally
			{
				// Whether the loop exits normally or through an interrupt, route-end is
				// guaranteed; fireRouteEndEvent's own check keeps it from firing twice.
				if (this.state != 3)
				{
					this.fireRouteEndEvent();
				}
			}
		}

		// Uses calling search space 0.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr)
		{
			this.selectRoute(strarr, 0);
		}

		// The third argument is the list of modified calling numbers.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int i, string[] strarr2)
		{
			if (i < 0 || i > 2)
			{
				i = 0;
			}
			this.selectRoute(strarr1, i, strarr2, null, null, null, null);
		}

		// Here the third and fourth arguments are the preferred original called numbers and their
		// options, which land in the fourth and fifth slots; the modified calling number slot is
		// null.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int i, string[] strarr2, int[] iarr)
		{
			if (i < 0 || i > 2)
			{
				i = 0;
			}
			this.selectRoute(strarr1, i, null, strarr2, iarr, null, null);
		}

		// Same expansion as the eight-argument form, with per-destination route data passed
		// through.
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.telephony.MethodNotSupportedException" })]
		public void selectRoute(string[] strarr1, int i1, string[] strarr2, string[] strarr3, int[] iarr, string[] strarr4, string[] strarr5, int i2, byte[][] barr)
		{
			int[] callingSearchSpaces = null;
			int[] featurePriorities = null;
			if (strarr1 != null)
			{
				callingSearchSpaces = new int[strarr1.Length];
				featurePriorities = new int[strarr1.Length];
				int index = 0;
				while (index < strarr1.Length)
				{
					callingSearchSpaces[index] = i1;
					featurePriorities[index] = i2;
					index++;
				}
			}
			this.selectRoute(strarr1, callingSearchSpaces, strarr2, strarr3, iarr, strarr4, strarr5, featurePriorities, barr);
		}

		// Holds 100 after success, or the cause of the latest failure or timeout.
		public int getCause()
		{
			return this.cause;
		}

		internal CallImpl call;

		internal RouteAddressImpl routeAddress;

		// Null when the route address does not support callbacks.
		internal RouteCallback[] routeCallbacks;

		// Written without a lock in run() and routeCallbackEnded, and under stateLock in the three
		// fire methods.
		internal int state;

		internal int cause;

		internal ConnectionImpl connection;

		// The value last passed to endRoute, or set just before it is called.
		internal int errorValue;

		internal ProviderImpl provider;

		internal bool active;

		// True from the start of a selection or an ending; cleared only when a selection fails
		// completely, or briefly when an empty list is ended.
		internal bool routeSelected;

		internal RouteSessionTimer timer;

		// Monitor on which run() waits and endThisRouteSession notifies.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object waitLock;

		// Guards the check-and-set of state in the fire methods.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object stateLock;

		private string name;

		internal java.net.InetAddress callingPartyIpAddr;

		private string lastDestination;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.net.InetAddress callingPartyIpAddrV6;

		// -1 means the last redirect did not fail with a known error code.
		private int lastErrorCode;

		// Saved together with lastDestination and the two calling number fields by routeCall, so
		// that endRoute can repeat the last redirect.
		private int lastCallingSearchSpace;

		private string lastModifiedCallingNumber;

		private int lastModifiedCallingNumberFlag;
	}
}
