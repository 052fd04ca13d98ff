/*
 * Collects address events from an iterator into a list and counts how many are call-control events
 * and how many are core events. It then serves them as arrays on request. Each array is built on
 * its first request and cached in a field, so later calls return the same array instance.
 */
using System;
using System.Runtime.CompilerServices;

using com.calranex.cti.util;

using IKVM.Attributes;

using java.lang;

using javax.telephony.callcontrol.events;
using javax.telephony.events;

using Object = java.lang.Object;
using String = System.String;

namespace com.calranex.jtapi
{
	[Implements(new String[]
	{
		"com.calranex.jtapi.JtapiEventSet"
	})]
	[SourceFile("CTQF")]
	public sealed class JtapiAddressEventSet : Object, JtapiEventSet
	{
		// Stays null when the set is built from a null iterator, and then every array getter
		// returns null.
		internal ArrayList eventList;

		internal AddrEv[] coreEvents;

		// Counts the events that are not CallCtlAddrEv. It sizes the core array, so it must match
		// the filter in getCoreEvents.
		internal int coreCount;

		internal AddrEv[] callControlEvents;

		internal int callControlCount;

		internal AddrEv[] allEvents;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JtapiAddressEventSet(Iterator iterator)
		{
			if (iterator == null)
			{
				eventList = null;
				return;
			}
			eventList = new ArrayList();
			while (iterator.isValid())
			{
				AddrEv nextCallControlEv = (AddrEv)iterator.@get();
				eventList.addElement(nextCallControlEv);
				// Each event lands in exactly one count. For example, three events with one
				// CallCtlAddrEv give coreCount 2 and callControlCount 1.
				if (nextCallControlEv is CallCtlAddrEv)
				{
					callControlCount++;
				}
				else
				{
					coreCount++;
				}
				iterator.advance();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getAllEvents(bool b)
		{
			// An empty or missing list leaves allEvents null, so the build is tried again on each
			// call.
			if (allEvents == null)
			{
				if (eventList != null && !eventList.isEmpty())
				{
					allEvents = new AddrEv[eventList.size()];
					Iterator enumeration = eventList.elements();
					int index = 0;
					while (enumeration.hasMoreElements())
					{
						AddrEv nextCallControlEv = (AddrEv)enumeration.nextElement();
						allEvents[index++] = nextCallControlEv;
					}
				}
			}
			return allEvents;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCoreEvents(bool b)
		{
			if (coreEvents == null)
			{
				int count = this.coreCount;
				if (count > 0)
				{
					coreEvents = new AddrEv[count];
					Iterator enumeration = eventList.elements();
					int index = 0;
					while (enumeration.hasMoreElements())
					{
						AddrEv nextCallControlEv = (AddrEv)enumeration.nextElement();
						if (!(nextCallControlEv is CallCtlAddrEv))
						{
							coreEvents[index++] = nextCallControlEv;
						}
					}
				}
			}
			return coreEvents;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallControlEvents(bool b)
		{
			if (callControlEvents == null)
			{
				// The call-control view shares the allEvents array, so core events come back too:
				// all three events in the example above.
				callControlEvents = (AddrEv[])getAllEvents(b);
			}
			return callControlEvents;
		}

		public object[] getCallCenterEvents(bool b)
		{
			return null;
		}

		public object[] getCallCtlCallCenterEvents(bool b)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuffer().append("JAES[").append(eventList.size()).append("]").toString();
		}
	}
}
