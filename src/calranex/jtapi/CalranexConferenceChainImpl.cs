/*
 * Tracks the connections that make up one conference chain and yields the distinct calls behind
 * them. The list starts out holding the first connection. addConnection adds only connections not
 * already present, and removeConnection asks the provider's conference chain factory to drop this
 * chain once the list becomes empty. After construction, each method reads or writes the list only
 * while holding a lock on the list object itself, so adds, removes and snapshots do not
 * interleave. Both array getters return a fresh copy, or null rather than an empty array when
 * there is nothing to return.
 */
using System;
using com.calranex.cti.util;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable CS1591, CS0626
namespace com.calranex.jtapi
{
	public class CalranexConferenceChainImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexConferenceChain
	{
		/// <summary>
		/// Holds the chain's connections with no duplicates. It is also the object that every
		/// list-touching method locks on.
		/// </summary>
		private com.calranex.cti.util.ArrayList connections;

		private readonly ProviderImpl provider;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void addConnection(javax.telephony.Connection connection)
		{
			// The list is read into a local before locking, so the same object is both entered and
			// exited.
			com.calranex.cti.util.ArrayList vectorLight = connections;
			global::System.Threading.Monitor.Enter((object)vectorLight);
			try
			{
				// Adding a connection that is already in the chain does nothing, not even a trace
				// line.
				if (!connections.contains(connection))
				{
					connections.addElement((object)connection);
					if (provider.jtapiImplDebugTraceEnabled())
					{
						// Appending this calls toString, which takes the list lock again. Monitor
						// locks are reentrant, so this does not block the thread already holding
						// the lock.
						provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append((object)provider).append(" Updating ").append((object)this).toString());
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)vectorLight);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void removeConnection(javax.telephony.Connection connection)
		{
			com.calranex.cti.util.ArrayList vectorLight = connections;
			global::System.Threading.Monitor.Enter((object)vectorLight);
			try
			{
				// The empty check runs whether or not the connection was present. Each call that
				// leaves the list empty therefore asks the factory again to remove this chain, and
				// it does so while the list lock is held.
				connections.removeElement((object)connection);
				if (connections.isEmpty())
				{
					provider.Get_conferenceChainFactory().removeConferenceChain(this);
					if (provider.jtapiImplDebugTraceEnabled())
					{
						provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append((object)provider).append(" Deleting ").append((object)this).toString());
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)vectorLight);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public com.calranex.jtapi.extensions.CalranexCall[] getChainedConferenceCalls()
		{
			// Collects distinct calls in a local list. For example, connections A and B on call X
			// and C on call Y give X and Y, each once.
			ArrayList vectorLight = new com.calranex.cti.util.ArrayList();
			com.calranex.cti.util.ArrayList vectorLight2 = connections;
			global::System.Threading.Monitor.Enter((object)vectorLight2);
			try
			{
				if (!connections.isEmpty())
				{
					com.calranex.cti.util.Iterator iterator = connections.elements();
					while (iterator.hasMoreElements())
					{
						javax.telephony.Connection connection = (javax.telephony.Connection)iterator.nextElement();
						// Each connection's call is cast to CallImpl, so a call of any other type
						// makes the cast throw. The finally block still releases the lock in that
						// case.
						CallImpl callImpl = (CallImpl)connection.getCall();
						if (!vectorLight.contains((object)callImpl))
						{
							vectorLight.addElement((object)callImpl);
						}
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)vectorLight2);
			}
			// The array is built after the lock is released, working only on the local list. With
			// no connections the result is null, not an empty array.
			com.calranex.jtapi.extensions.CalranexCall[] array = null;
			if (!vectorLight.isEmpty())
			{
				array = new com.calranex.jtapi.extensions.CalranexCall[vectorLight.size()];
				vectorLight.copyInto((object[])array);
			}
			return array;
		}

		/// <summary>
		/// Internal, so chains are created inside this assembly, always starting with one
		/// connection. chainProvider must be non-null because its trace check is called right away.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexConferenceChainImpl(ProviderImpl chainProvider, javax.telephony.Connection connection)
		{
			connections = null;
			connections = new com.calranex.cti.util.ArrayList();
			connections.addElement((object)connection);
			provider = chainProvider;
			if (chainProvider.jtapiImplDebugTraceEnabled())
			{
				chainProvider.jtapiImplDebugTrace(new java.lang.StringBuffer().append((object)provider).append(" Creating ").append((object)this).toString());
			}
		}

		/// <summary>
		/// Builds its text from getChainedConferenceCalls, so it takes the list lock. Two chained
		/// calls give " CalranexConferenceChain :  call:0 : &lt;first&gt; call:1 : &lt;second&gt;".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public sealed override string toString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append(" CalranexConferenceChain : ");
			com.calranex.jtapi.extensions.CalranexCall[] array = getChainedConferenceCalls();
			int num = 0;
			// The null check covers an empty chain, where getChainedConferenceCalls returns null
			// and only the prefix is returned.
			while (array != null && num < array.Length)
			{
				stringBuffer.append(new java.lang.StringBuffer().append(" call:").append(num).append(" : ").append((object)array[num]).toString());
				num++;
			}
			return stringBuffer.toString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public javax.telephony.Connection[] getChainedConferenceConnections()
		{
			// The array is a snapshot copied under the lock, so later adds or removes do not
			// change it. An empty chain gives null.
			javax.telephony.Connection[] array = null;
			com.calranex.cti.util.ArrayList vectorLight = connections;
			global::System.Threading.Monitor.Enter((object)vectorLight);
			try
			{
				if (!connections.isEmpty())
				{
					array = new javax.telephony.Connection[connections.size()];
					connections.copyInto((object[])array);
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit((object)vectorLight);
			}
			return array;
		}
	}
}
