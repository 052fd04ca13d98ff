/*
 * Holds provider events, and every one of them counts as core. The call-control and call-center
 * views are always null, and the all-events view is the core array.
 */
using System;
using System.Runtime.CompilerServices;

using com.calranex.cti.util;

using IKVM.Attributes;

using java.lang;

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
	public sealed class JtapiProviderEventSet : Object, JtapiEventSet
	{
		internal ArrayList eventList;

		internal int coreCount;

		// The single-event constructor fills this at once; after the iterator constructor it is
		// filled on the first getCoreEvents call. Once set, the same array is returned each time.
		internal ProvEv[] coreEvents;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCoreEvents(bool b)
		{
			if (coreEvents == null)
			{
				int count = coreCount;
				// A null event or null iterator leaves coreCount at zero, so this returns null.
				if (count > 0)
				{
					coreEvents = new ProvEv[count];
					Iterator enumeration = eventList.elements();
					int index = 0;
					while (enumeration.hasMoreElements())
					{
						ProvEv nextCallControlEv = (ProvEv)enumeration.nextElement();
						coreEvents[index++] = nextCallControlEv;
					}
				}
			}
			return coreEvents;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JtapiProviderEventSet(ProvEv anEv)
		{
			// A null event leaves eventList null as well as coreEvents.
			if (anEv != null)
			{
				eventList = new ArrayList();
				eventList.addElement(anEv);
				coreCount++;
				coreEvents = new ProvEv[]
				{
					anEv
				};
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JtapiProviderEventSet(Iterator events)
		{
			if (events != null)
			{
				eventList = new ArrayList();
				while (events.isValid())
				{
					ProvEv nextCallControlEv = (ProvEv)events.@get();
					eventList.addElement(nextCallControlEv);
					// Every event counts as core, so coreCount always equals the list size.
					coreCount++;
					events.advance();
				}
			}
		}

		public object[] getCallControlEvents(bool b)
		{
			return null;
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
		public object[] getAllEvents(bool b)
		{
			// getAllEvents therefore returns the same cached core array.
			return getCoreEvents(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuffer().append("JPES[").append(eventList.size()).append("]").toString();
		}
	}
}
