/*
 * Keeps one ConferenceManager per integer conference ID for a provider, in a Hashtable keyed by
 * boxed Integer values. Managers are created lazily on first request. They can be looked up
 * without being created, and removed one at a time or all at once.
 */
using System;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.calranex.jtapi
{
	[SourceFile("CTQF")]
	public sealed class ConferenceFactory : java.lang.Object
	{
		internal ProviderImpl provider;

		internal Hashtable conferenceManagers;

		/// <summary>
		/// Creates and stores a manager only when none exists for the ID, so repeated calls with
		/// the same ID return the same instance.
		/// </summary>
		internal ConferenceManager getOrCreateConferenceManager(int conferenceId)
		{
			Integer key = new Integer(conferenceId);
			ConferenceManager conferenceManager = (ConferenceManager)this.conferenceManagers.get(key);
			if (conferenceManager == null)
			{
				conferenceManager = new ConferenceManager(this.provider, conferenceId);
				this.conferenceManagers.put(key, conferenceManager);
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(new StringBuffer().append("ConferenceFactory: ConferenceManager created").append(conferenceId).toString());
				}
			}
			return conferenceManager;
		}

		/// <summary>
		/// Returns null when no manager is stored for the ID.
		/// </summary>
		internal ConferenceManager getConferenceManager(int conferenceId)
		{
			return (ConferenceManager)this.conferenceManagers.get(new Integer(conferenceId));
		}

		internal void removeConferenceManager(int conferenceId)
		{
			this.conferenceManagers.remove(new Integer(conferenceId));
			if (this.provider.jtapiDebugTraceEnabled())
			{
				this.provider.jtapiDebugTrace(new StringBuffer().append("ConferenceFactory: ConferenceManager deleted").append(conferenceId).toString());
			}
		}

		internal ConferenceFactory(ProviderImpl provider)
		{
			this.conferenceManagers = new Hashtable();
			this.provider = provider;
		}

		internal void clear()
		{
			this.conferenceManagers.clear();
		}
	}
}
