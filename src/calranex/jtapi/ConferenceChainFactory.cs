/*
 * Keeps a table that maps conference bridge IDs to CalranexConferenceChainImpl objects for one
 * provider. A chain can be looked up directly by bridge ID. It can also be found from a connection
 * through its call's local bridge ID, and that path creates and registers a chain when none
 * exists. Removal drops every key that maps to a given chain.
 */
using System;
using com.calranex.cti.util;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class ConferenceChainFactory : java.lang.Object
	{
		internal ProviderImpl provider;

		internal Hashtable conferenceChains;

		internal CalranexConferenceChainImpl getConferenceChain(ConferenceBridgeID bridgeId)
		{
			return (CalranexConferenceChainImpl)this.conferenceChains.get(bridgeId);
		}

		/// <summary>
		/// Returns null and creates nothing when the call has no local bridge ID. Otherwise the
		/// chain it returns is stored under that bridge ID before returning.
		/// </summary>
		internal CalranexConferenceChainImpl getConferenceChain(ConnectionImpl connection)
		{
			CallImpl callImpl = (CallImpl)connection.getCall();
			CalranexConferenceChainImpl calranexConferenceChainImpl;
			if (callImpl.getLocalConferenceBridgeId() != null)
			{
				calranexConferenceChainImpl = (CalranexConferenceChainImpl)this.conferenceChains.get(callImpl.getLocalConferenceBridgeId());
				if (calranexConferenceChainImpl == null)
				{
					// Fallback lookup keyed by the address name instead of a bridge ID.
					calranexConferenceChainImpl = (CalranexConferenceChainImpl)this.conferenceChains.get(connection.getAddress().getName());
				}
			}
			else
			{
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(" CalranexConferenceChainFactory.getConferenceChain() : possible error returning null !! call.getLocalConferenceBridgeId() is null ");
				}
				return null;
			}
			if (calranexConferenceChainImpl == null)
			{
				calranexConferenceChainImpl = new CalranexConferenceChainImpl(this.provider, connection);
			}
			// A chain found under the address name is also stored under the bridge ID here, so
			// later bridge-ID lookups find it. The name key stays in the table.
			this.conferenceChains.put(callImpl.getLocalConferenceBridgeId(), calranexConferenceChainImpl);
			return calranexConferenceChainImpl;
		}

		internal void removeConferenceChain(CalranexConferenceChainImpl conferenceChain)
		{
			// Matching keys are collected first and removed in a second pass, so the table is not
			// changed while its keys are being enumerated.
			Enumeration enumeration = this.conferenceChains.keys();
			ArrayList vectorLight = new ArrayList();
			while (enumeration.hasMoreElements())
			{
				ConferenceBridgeID conferenceBridgeID = (ConferenceBridgeID)enumeration.nextElement();
				if (this.conferenceChains.get(conferenceBridgeID).Equals(conferenceChain))
				{
					vectorLight.addElement(conferenceBridgeID);
				}
			}
			com.calranex.cti.util.Iterator iterator = vectorLight.elements();
			while (iterator.hasMoreElements())
			{
				this.conferenceChains.remove(iterator.nextElement());
			}
		}

		internal ConferenceChainFactory(ProviderImpl provider)
		{
			this.conferenceChains = new Hashtable();
			this.provider = provider;
		}
	}
}
