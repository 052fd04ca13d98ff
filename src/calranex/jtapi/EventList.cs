/*
 * Holds one shared Event per known call state and maps integer codes to them. getEvent returns the
 * shared instance for a code: 20 folds into CONNECTED, 13 folds into ONHOLD, and any unlisted code
 * gives null. getName returns a label for a code and falls back to an UNKNOWN text. Both switches
 * must stay in step with the IDs assigned in the static constructor.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class EventList : Object
	{
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event IDLE;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event CONNECTED;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event ONHOLD;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event DIALTONE;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event DIALING;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event PROCEEDING;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event OFFERING;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event ACCEPTED;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event BUSY;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event RINGBACK;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event DISCONNECTED;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event REMOTEINUSE;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event PROGRESSING;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event WAITING;
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event WHISPER;
		
		/// <summary>
		/// IDs used are 1 to 10 and 14 to 18; codes 11, 12 and 19 get no Event.
		/// </summary>
		static EventList()
		{
			IDLE = new Event(1);
			CONNECTED = new Event(8);
			ONHOLD = new Event(10);
			DIALTONE = new Event(4);
			DIALING = new Event(5);
			PROCEEDING = new Event(9);
			OFFERING = new Event(2);
			ACCEPTED = new Event(3);
			BUSY = new Event(7);
			RINGBACK = new Event(6);
			DISCONNECTED = new Event(14);
			REMOTEINUSE = new Event(16);
			PROGRESSING = new Event(17);
			WAITING = new Event(15);
			WHISPER = new Event(18);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void cua()
		{
		}
		
		/// <summary>
		/// Callers must handle null for unlisted codes such as 0, 11, 12, 19 or any negative value.
		/// Example: getEvent(20) returns CONNECTED, whose id is 8, so its toString shows
		/// CALLSTATE.CONNECTED.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static Event getEvent(int state)
		{
			Event result;
			switch (state)
			{
			case 1:
				result = com.calranex.jtapi.EventList.IDLE;
				break;
			case 2:
				result = com.calranex.jtapi.EventList.OFFERING;
				break;
			case 3:
				result = com.calranex.jtapi.EventList.ACCEPTED;
				break;
			case 4:
				result = com.calranex.jtapi.EventList.DIALTONE;
				break;
			case 5:
				result = com.calranex.jtapi.EventList.DIALING;
				break;
			case 6:
				result = com.calranex.jtapi.EventList.RINGBACK;
				break;
			case 7:
				result = com.calranex.jtapi.EventList.BUSY;
				break;
			// 20 is an alias: the returned Event carries id 8, not 20.
			case 8:
			case 20:
				result = com.calranex.jtapi.EventList.CONNECTED;
				break;
			case 9:
				result = com.calranex.jtapi.EventList.PROCEEDING;
				break;
			// 13 is an alias for ONHOLD, and the Event returned has id 10.
			case 10:
			case 13:
				result = com.calranex.jtapi.EventList.ONHOLD;
				break;
			case 14:
				result = com.calranex.jtapi.EventList.DISCONNECTED;
				break;
			case 15:
				result = com.calranex.jtapi.EventList.WAITING;
				break;
			case 16:
				result = com.calranex.jtapi.EventList.REMOTEINUSE;
				break;
			case 17:
				result = com.calranex.jtapi.EventList.PROGRESSING;
				break;
			case 18:
				result = com.calranex.jtapi.EventList.WHISPER;
				break;
			default:
				result = null;
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Unlike getEvent, this switch does not list 13, so getName(13) gives "UNKNOWN (13)" while
		/// getEvent(13) still resolves to ONHOLD.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static string getName(int value)
		{
			string result;
			switch (value)
			{
			case 1:
				result = "CALLSTATE.IDLE";
				break;
			case 2:
				result = "CALLSTATE.OFFERING";
				break;
			case 3:
				result = "CALLSTATE.ACCEPTED";
				break;
			case 4:
				result = "CALLSTATE.DIALTONE";
				break;
			case 5:
				result = "CALLSTATE.DIALING";
				break;
			case 6:
				result = "CALLSTATE.RINGBACK";
				break;
			case 7:
				result = "CALLSTATE.BUSY";
				break;
			case 8:
			case 20:
				result = "CALLSTATE.CONNECTED";
				break;
			case 9:
				result = "CALLSTATE.PROCEEDING";
				break;
			case 10:
				result = "CALLSTATE.ONHOLD";
				break;
			case 14:
				result = "CALLSTATE.DISCONNECTED";
				break;
			case 15:
				result = "CALLSTATE.WAITING";
				break;
			case 16:
				result = "CALLSTATE.REMOTEINUSE";
				break;
			case 17:
				result = "CALLSTATE.PROGRESSING";
				break;
			case 18:
				result = "CALLSTATE.WHISPER";
				break;
			default:
				// Example: value 11 yields "UNKNOWN (11)".
				result = new StringBuffer().append("UNKNOWN (").append(value).append(")").toString();
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Private, so only the static members are reachable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EventList()
		{
		}
	}
}
