/*
 * Extends a connection with a list of the agent connections attached to it. The constructor
 * creates the list and seeds it with the optional first agent. addAgentConn and removeAgentConn
 * change the list, ignoring nulls, duplicates and entries that are not there. getAgentConnections
 * copies the list into an array while holding a lock on it.
 */
namespace com.calranex.jtapi
{
	using CalranexConnection = com.calranex.jtapi.extensions.CalranexConnection;

	using CalranexHuntConnection = com.calranex.jtapi.extensions.CalranexHuntConnection;

	public class CalranexHuntConnectionImpl : ConnectionImpl, CalranexHuntConnection, CalranexConnection, javax.telephony.callcontrol.CallControlConnection, javax.telephony.Connection, com.calranex.jtapi.extensions.CalranexObjectContainer
	{
		/// <summary>
		/// The first nine arguments go to ConnectionImpl; agentConn, when not null, is the first
		/// agent connection tracked.
		/// </summary>
		internal CalranexHuntConnectionImpl(ProviderImpl provider, CallImpl call, AddressImpl address, com.calranex.cti.client.ICCNCall activeCall, int state, int reason, bool internalConnection, bool addressPI, bool flag, javax.telephony.Connection agentConn)
			: base(provider, call, address, activeCall, state, reason, internalConnection, addressPI, flag)
		{
			// The list has to exist before addAgentConn runs, because that method reads it at
			// once.
			this.agentConnsVector = new com.calranex.cti.util.ArrayList();
			this.addAgentConn(agentConn);
		}

		internal void removeAgentConn(javax.telephony.Connection conn)
		{
			if (conn != null && this.agentConnsVector.contains(conn))
			{
				this.agentConnsVector.removeElement(conn);
			}
		}

		public CalranexConnection[] getAgentConnections()
		{
			// Stays null when the list is empty, so callers get null rather than an empty array.
			CalranexConnection[] connections = null;
			lock (this.agentConnsVector)
			{
				if (!this.agentConnsVector.isEmpty())
				{
					connections = new CalranexConnection[this.agentConnsVector.size()];
					this.agentConnsVector.copyInto(connections);
				}
			}
			return connections;
		}

		internal void addAgentConn(javax.telephony.Connection conn)
		{
			// The contains check runs outside the lock, so only the append itself is guarded.
			if (conn != null && !this.agentConnsVector.contains(conn))
			{
				lock (this.agentConnsVector)
				{
					this.agentConnsVector.addElement(conn);
				}
			}
		}

		internal com.calranex.cti.util.ArrayList agentConnsVector;
	}
}
