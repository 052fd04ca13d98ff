/*
 * Collects call events from an iterator and puts each into one of four counts: media, call-center,
 * call-control or core, tested in that order. Each getter combines core events with one or more
 * other kinds and sizes a new array from the matching counts. It then fills the array by walking
 * the list with a filter that mirrors that order. Nothing is cached, so each call returns a fresh
 * array. setMetaCode stamps one value onto every stored event.
 */
using System;
using System.Runtime.CompilerServices;

using com.calranex.cti.util;

using IKVM.Attributes;

using java.lang;

using javax.telephony.callcenter.events;
using javax.telephony.callcontrol.events;
using javax.telephony.events;
using javax.telephony.media.events;

using Object = java.lang.Object;
using String = System.String;

namespace com.calranex.jtapi
{
	[Implements(new String[]
	{
		"com.calranex.jtapi.JtapiEventSet"
	})]
	[SourceFile("CTQF")]
	public sealed class JtapiCallEventSet : Object, JtapiEventSet
	{
		// Null when the set is built from a null iterator; the counts then stay zero and every
		// array getter returns null.
		[Modifiers(Modifiers.Final)]
		internal ArrayList eventList;

		internal int coreCount;

		internal int callControlCount;

		internal int callCenterCount;

		internal int mediaCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JtapiCallEventSet(Iterator iterator)
		{
			if (iterator == null)
			{
				eventList = null;
				return;
			}
			eventList = new ArrayList();
			while (iterator.isValid())
			{
				CallEv nextCallControlEv = (CallEv)iterator.@get();
				eventList.addElement(nextCallControlEv);
				// The order matters for events of more than one kind. An event that is both
				// MediaTermConnEv and CallCentCallEv counts only as media, and one that is both
				// CallCentCallEv and CallCtlCallEv counts only as call-center.
				if (nextCallControlEv is MediaTermConnEv)
				{
					mediaCount++;
				}
				else if (nextCallControlEv is CallCentCallEv)
				{
					callCenterCount++;
				}
				else if (nextCallControlEv is CallCtlCallEv)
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
		public object[] getCoreEvents(bool b)
		{
			CallEv[] array = null;
			int count = this.coreCount;
			// Returns null, not an empty array, when the count is zero.
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Each getter's filter must keep exactly the events its count adds up.
					// Otherwise the array overflows or ends with null slots.
					if (!(nextCallControlEv is CallCtlCallEv) && !(nextCallControlEv is CallCentCallEv) && !(nextCallControlEv is MediaTermConnEv))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallControlEvents(bool b)
		{
			CallEv[] array = null;
			// Example: two core events, one call-control event and one media event give a count of
			// 3, and the media event is skipped.
			int count = this.coreCount + this.callControlCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					if (!(nextCallControlEv is CallCentCallEv) && !(nextCallControlEv is MediaTermConnEv))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallCenterEvents(bool b)
		{
			CallEv[] array = null;
			int count = this.coreCount + this.callCenterCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Keeps call-center events, including those that are also call-control, plus
					// core events. It drops media events and events that are only call-control.
					if (!(nextCallControlEv is MediaTermConnEv) && (nextCallControlEv is CallCentCallEv || !(nextCallControlEv is CallCtlCallEv)))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallCtlCallCenterEvents(bool b)
		{
			CallEv[] array = null;
			int count = this.coreCount + this.callControlCount + this.callCenterCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Keeps everything except media events, matching the three non-media counts.
					if (!(nextCallControlEv is MediaTermConnEv))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getMediaEvents()
		{
			CallEv[] array = null;
			int count = this.coreCount + this.mediaCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Keeps media events plus core events; call-control and call-center events are
					// dropped unless they are also media.
					if (nextCallControlEv is MediaTermConnEv || (!(nextCallControlEv is CallCtlCallEv) && !(nextCallControlEv is CallCentCallEv)))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallCtlMediaEvents()
		{
			CallEv[] array = null;
			int count = this.coreCount + this.callControlCount + this.mediaCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Drops only call-center events that are not also media, which matches the
					// core, call-control and media counts.
					if (nextCallControlEv is MediaTermConnEv || !(nextCallControlEv is CallCentCallEv))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getCallCenterMediaEvents()
		{
			CallEv[] array = null;
			int count = this.coreCount + this.callCenterCount + this.mediaCount;
			if (count > 0)
			{
				array = new CallEv[count];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					// Drops only call-control events that are neither media nor call-center.
					if (nextCallControlEv is MediaTermConnEv || nextCallControlEv is CallCentCallEv || !(nextCallControlEv is CallCtlCallEv))
					{
						array[index++] = nextCallControlEv;
					}
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object[] getAllEvents(bool b)
		{
			CallEv[] array = null;
			// Copies every event whatever its kind, and returns null for a missing or empty list.
			if (eventList != null && !eventList.isEmpty())
			{
				array = new CallEv[eventList.size()];
				Iterator enumeration = eventList.elements();
				int index = 0;
				while (enumeration.hasMoreElements())
				{
					CallEv nextCallControlEv = (CallEv)enumeration.nextElement();
					array[index++] = nextCallControlEv;
				}
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setMetaCode(int i)
		{
			// Every stored event must be an EvImpl, or the cast throws; an empty list leaves
			// nothing to stamp.
			if (!eventList.isEmpty())
			{
				Iterator enumeration = eventList.elements();
				while (enumeration.hasMoreElements())
				{
					((EvImpl)enumeration.nextElement()).setMetaCode(i);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuffer().append("JCES[").append(eventList.size()).append("]").toString();
		}
	}
}
