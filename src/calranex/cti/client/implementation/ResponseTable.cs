/*
 * Matches responses arriving on a stream to the requests waiting for them, using a Hashtable keyed
 * by sequence number. A caller registers a number with expectResponse or ignoreResponse before the
 * reply can arrive. handleResponse then either stores the response in the waiting entry and
 * signals its condition, or just drops an ignored entry. waitResponse blocks on that condition and
 * removes the entry afterwards, and streamTerminated fails every entry still without a response
 * once the stream is gone.
 */
namespace com.calranex.cti.client.implementation
{
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using com.calranex.cti.protocol;
	using com.calranex.cti.util;
	using com.calranex.services.tracing;
	using global::java.lang;
	using global::java.util;

	public sealed class ResponseTable : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void handleResponse(global::com.calranex.cti.protocol.Response response)
		{
			// Boxed so the key matches the Integer keys stored by expectResponse and
			// ignoreResponse; Hashtable compares keys with equals, so a fresh Integer finds the
			// stored entry.
			Integer key = new Integer(response.sequenceNumber);


			PendingResponse pendingResponse = (PendingResponse)rspTable.get(key);
			// No entry means the number was never registered or has already been removed; the
			// response is discarded and only traced.
			if (pendingResponse == null)
			{
				if (trace.isEnabled())
				{
					trace.println($"ResponseTable: received unexpected response sequenceNumber #{response.sequenceNumber}");
				}
			}
			else if (pendingResponse.debug)
			{
				// Entries from expectResponse have debug set, so the response is kept and the
				// condition released for waitResponse; the entry stays until waitResponse removes
				// it.
				pendingResponse.response = response;
				pendingResponse.condition.@set();
			}
			else
			{
				// Entries from ignoreResponse are dropped when their reply arrives, since no
				// caller waits on them.
				rspTable.@remove(key);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void streamTerminated()
		{
			// The work runs only when take() on the token returns true.
			if (terminationFlag.take())
			{
				this.@out.handleMessage(this, new global::com.calranex.cti.protocol.ProviderOutOfServiceEvent());


				object obj = this.rspTable;
				// Hashtable's own methods lock this same monitor, so puts and removes from other
				// threads are held off while the keys are walked.
				global::System.Threading.Monitor.Enter(obj);
				try
				{
					global::java.util.Enumeration enumeration = this.rspTable.keys();
					while (true)
					{
						if (!enumeration.hasMoreElements())
						{
							break;
						}

						Integer integer = (Integer)enumeration.nextElement();


						PendingResponse pendingResponse = (PendingResponse)this.rspTable.get(integer);
						// Entries that already hold a response are left for their waiter. Empty
						// ones go through the normal handleResponse path; for example, a waiter on
						// #5 wakes with a FailureResponse whose text is "stream termination".
						if (pendingResponse.response == null)
						{
							handleResponse(new global::com.calranex.cti.protocol.FailureResponse(integer.intValue(), -1914896383, "stream termination"));
						}
					}
				}
				finally
				{
					global::System.Threading.Monitor.Exit(obj);
				}
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void expectResponse(int seqnum)
		{
			// Must be called before the request goes out, or a fast reply finds no entry and is
			// dropped as unexpected.
			rspTable.put(new Integer(seqnum), new PendingResponse(this, true, trace));
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ignoreResponse(int seqnum)
		{
			rspTable.put(new Integer(seqnum), new PendingResponse(this, false, trace));
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal global::com.calranex.cti.protocol.Response waitResponse(int seqnum, long timeout)
		{
			Integer key = new Integer(seqnum);
			try
			{
				PendingResponse pendingResponse = (PendingResponse)this.rspTable.get(key);

				// -1 means wait with no limit; any other value goes to the timed wait.
				if (timeout == -1)
				{
					pendingResponse.condition.waitTrue();
				}
				else
				{
					pendingResponse.condition.waitTrue(timeout);
				}
				// After a timed wait ends, this is whatever handleResponse stored, if it stored
				// anything.
				return pendingResponse.response;
			}
			finally
			{
				// Removing the entry in finally consumes it whether the wait returned or threw, so
				// each registered number can be waited on only once.
				rspTable.@remove(key);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ResponseTable(MessageHandler @out, Trace trace)
		{
			this.rspTable = new Hashtable();
			this.terminationFlag = new Token();
			this.@out = @out;
			this.trace = trace;
		}


		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private MessageHandler @out;


		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private Trace trace;


		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private Hashtable rspTable;


		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private Token terminationFlag;
	}
}
