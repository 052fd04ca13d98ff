/*
 * Carries a connection event that reports a change of the connection's unique ID. The base
 * ConnEvImpl takes the event name, the connection and the integer codes. The old ID, the new ID
 * and the terminal are stored once in the constructor and handed back unchanged by the getters.
 */
namespace com.calranex.jtapi
{
	using Ev = javax.telephony.events.Ev;

	using CallEv = javax.telephony.events.CallEv;

	using ConnEv = javax.telephony.events.ConnEv;

	using CalranexConnectionUniqueIDChangedEv = com.calranex.jtapi.extensions.CalranexConnectionUniqueIDChangedEv;

	public class CalranexConnectionUniqueIDChangedEvImpl : ConnEvImpl, CalranexConnectionUniqueIDChangedEv, ConnEv, CallEv, Ev
	{
		public CalranexConnectionUniqueIDChangedEvImpl(javax.telephony.Connection c, int i1, int i2, string str1, string str2, javax.telephony.Terminal t) : base("CalranexConnectionUniqueIDChangedEv", c, i1, i1, i2)
		{
			this.oldUniqueID = str1;
			this.newUniqueID = str2;
			this.terminal = t;
		}

		/// <summary>
		/// The event kind is fixed by this constant, and sealing the override stops subclasses from
		/// changing it.
		/// </summary>
		public sealed override int getID()
		{
			return 1073766401;
		}

		public string getOldUniqueID()
		{
			return this.oldUniqueID;
		}

		public string getUniqueID()
		{
			return this.newUniqueID;
		}

		public javax.telephony.Terminal getTerminal()
		{
			return this.terminal;
		}

		internal string oldUniqueID;

		internal string newUniqueID;

		internal javax.telephony.Terminal terminal;
	}
}
