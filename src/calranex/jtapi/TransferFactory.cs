/*
 * Keeps one TransferManager per integer id for a single provider in a Hashtable. Managers are
 * created on first request and removed or cleared explicitly. Creations and single removals are
 * noted in the provider's debug trace.
 */
namespace com.calranex.jtapi
{
	public sealed class TransferFactory : global::java.lang.Object
	{
		internal global::com.calranex.jtapi.ProviderImpl provider;
		
		internal global::java.util.Hashtable transferManagers;
		
		/// <summary>
		/// Lookup-or-create: the first call for id 5 builds and stores a manager, and later calls
		/// return that same instance until it is removed.
		/// </summary>
		internal global::com.calranex.jtapi.TransferManager obtainTransferManager(int id)  
		{
			global::java.lang.Integer key = new global::java.lang.Integer(id);
			global::com.calranex.jtapi.TransferManager manager = (global::com.calranex.jtapi.TransferManager) this.transferManagers.@get(key);
			if (manager == null)
				{
				manager = new global::com.calranex.jtapi.TransferManager(this.provider, id, this);
				this.transferManagers.put(key, manager);
				if (this.provider.jtapiDebugTraceEnabled())
					{
					this.provider.jtapiDebugTrace(new global::java.lang.StringBuffer().append("TranferFactory: TransferManager created").append(id).toString());
				}
				
			}
			
			return manager;
		}
		
		/// <summary>
		/// Unlike obtainTransferManager, this never creates one and returns null for an unknown id.
		/// </summary>
		internal global::com.calranex.jtapi.TransferManager getTransferManager(int id)  
		{
			return (global::com.calranex.jtapi.TransferManager) this.transferManagers.@get(new global::java.lang.Integer(id));
		}
		
		internal TransferFactory(global::com.calranex.jtapi.ProviderImpl provider)  
		{
			this.transferManagers = new global::java.util.Hashtable();
			this.provider = provider;
		}
		
		/// <summary>
		/// Drops every manager at once without writing any trace lines.
		/// </summary>
		internal void clear()  
		{
			this.transferManagers.clear();
		}
		
		/// <summary>
		/// Removing an id that is not present leaves the table unchanged, but the deletion is still
		/// traced.
		/// </summary>
		internal void removeTransferManager(int id)  
		{
			this.transferManagers.@remove(new global::java.lang.Integer(id));
			if (this.provider.jtapiDebugTraceEnabled())
				{
				this.provider.jtapiDebugTrace(new global::java.lang.StringBuffer().append("TranferFactory: TransferManager deleted").append(id).toString());
			}
			
		}
	}

}
