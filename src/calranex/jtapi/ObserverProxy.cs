/*
 * Routes event sets to one application observer and tracks, in observedObjects, every object that
 * observer watches. queueEvents either posts a set to the proxy's ObserverThread, which later
 * calls deliverEvents on that thread, or calls deliverEvents at once on the caller's thread.
 * removeObserved queues an observation-ended event for each object it removes and records in
 * noObservedObjects whether the list is now empty. When deliverEvents has passed a batch whose
 * first event is an observation-ended event, it checks that flag and stops the thread if nothing
 * is left. Which events an observer receives depends on the JTAPI listener interfaces it
 * implements.
 */
using System;
using System.Threading;
using com.calranex.cti.util;
using com.calranex.jtapi.extensions;
using java.io;
using java.lang;
using java.util;
using javax.telephony;
using javax.telephony.callcenter;
using javax.telephony.callcontrol;
using javax.telephony.events;
using javax.telephony.media;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Wraps one application observer. Events go to it either on the calling thread
	/// (CalranexSynchronousObserver) or through its own ObserverThread. It also tracks what the
	/// observer watches, so that an "observation ended" event can be sent and the thread stopped
	/// once the list is empty.
	/// </summary>
	[global::IKVM.Attributes.SourceFile("CTQF")]
	public class ObserverProxy : java.lang.Object
	{
		/// <summary>
		/// Runs holding this proxy's own monitor (MethodImplOptions.Synchronized), the same lock
		/// shutdown takes. On the synchronous path the observer's callback therefore runs inside
		/// that lock.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal void queueEvents(global::com.calranex.jtapi.JtapiEventSet a)
		{
			if (this.asynchronous)
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.queueEvents: queuing asynchronously").toString());
				}
				// Returns once the set is handed to the thread; the observer sees it later, when
				// ObserverThread.messageReceived calls deliverEvents.
				this.observerThread.queueEvents(a);
			}
			else
			{
				if (this.provider.jtapiImplDebugTraceEnabled())
				{
					this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.queueEvents: dispatching synchronously").toString());
				}
				// The caller's thread delivers before this returns, so a slow observer callback
				// holds up whoever queued the events.
				this.deliverEvents(a);
			}
		}

		internal object getObserver()
		{
			return this.observer;
		}

		/// <summary>
		/// The true flag means a later removal with the same flag sends CallObservationEndedEv
		/// rather than the terminal, address or provider kinds.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void addObservedCall(global::com.calranex.jtapi.CallImpl a)
		{
			this.addObserved(a, true);
		}

		/// <summary>
		/// contains relies on ObservedObject.equals, so adding the same object with the same flag
		/// twice leaves one entry, while the same object with the other flag adds a second entry.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void addObserved(object a, bool b)
		{
			int num = b ? 1 : 0;
			global::com.calranex.jtapi.ObservedObject entry = new global::com.calranex.jtapi.ObservedObject(this, a, num != 0);
			global::com.calranex.cti.util.ArrayList vectorLight;
			// The list itself is the monitor, shared with removeObserved and removeAllObserved.
			Monitor.Enter(vectorLight = this.observedObjects);
			try
			{
				if (!this.observedObjects.contains(entry))
				{
					this.observedObjects.addElement(entry);
				}
			}
			finally
			{
				Monitor.Exit(vectorLight);
			}
		}

		/// <summary>
		/// c is the first observed object and d says whether it is a call. The constructor stores c
		/// before anything else can touch the list, so a new proxy starts with one entry.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ObserverProxy(global::com.calranex.jtapi.ObserverManager a, object b, object c, bool d, global::com.calranex.jtapi.ProviderImpl e)
		{
			int num = d ? 1 : 0;
			this.observerManager = a;
			this.observer = b;
			// The name is read once here. toString and the ObserverThread's name both use this
			// value, so later changes to the observer's own toString are not seen.
			this.name = java.lang.Object.instancehelper_toString(b);
			this.noObservedObjects = false;
			this.provider = e;
			this.observedObjects = new global::com.calranex.cti.util.ArrayList();
			this.addObserved(c, num != 0);
			// Any observer that is not a CalranexSynchronousObserver gets its own delivery thread,
			// started here.
			this.asynchronous = !(b is CalranexSynchronousObserver);
			if (this.asynchronous)
			{
				if (e.jtapiImplDebugTraceEnabled())
				{
					e.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy: creating asynchronous proxy").toString());
				}
				// This comes after name is set because the thread's name is built from this
				// proxy's toString.
				this.observerThread = global::com.calranex.jtapi.ObserverThread.createAndStart(this, e);
			}
			else
			{
				if (e.jtapiImplDebugTraceEnabled())
				{
					e.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy: creating synchronous proxy").toString());
				}
				// shutdown tests asynchronous before touching observerThread, so the null here is
				// never dereferenced.
				this.observerThread = null;
			}
		}
		/// <summary>
		/// Removes the entry that matches both the object and the flag, then queues an
		/// observation-ended event for the object whether or not an entry matched. It returns true
		/// when the list is empty afterward. Example: with [terminal T, call C], removeObserved(C,
		/// true) leaves [T], sets the flag false, queues CallObservationEndedEv for C and returns
		/// false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool removeObserved(object a, bool b)
		{
			int num = b ? 1 : 0;
			global::com.calranex.cti.util.ArrayList vectorLight;
			Monitor.Enter(vectorLight = this.observedObjects);
			try
			{
				this.observedObjects.removeElement(new global::com.calranex.jtapi.ObservedObject(this, a, num != 0));
				if (this.observedObjects.isEmpty())
				{
					// Set under the list lock. shutdownIfNothingObserved reads it later, possibly
					// on the observer thread, after the ended event has been delivered.
					this.noObservedObjects = true;
				}
				else
				{
					this.noObservedObjects = false;
				}
				// The event is queued while the list lock is still held. For a synchronous
				// observer the callback, and any shutdown it leads to, runs inside this lock.
				if (num != 0)
				{
					this.sendCallObservationEnded(a);
				}
				else
				{
					this.sendObservationEnded(a);
				}
			}
			finally
			{
				Monitor.Exit(vectorLight);
			}
			return this.noObservedObjects;
		}

		/// <summary>
		/// Empties the list through removeObserved, one entry at a time, so each watched object
		/// gets its own observation-ended event. removeObserved re-enters the list monitor that
		/// this method already holds on the same thread, which Monitor allows. Each pass removes
		/// the first entry, so two entries take two passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void removeAllObserved()
		{
			global::com.calranex.cti.util.ArrayList vectorLight;
			Monitor.Enter(vectorLight = this.observedObjects);
			try
			{
				while (!this.observedObjects.isEmpty())
				{
					global::com.calranex.jtapi.ObservedObject entry = (global::com.calranex.jtapi.ObservedObject)this.observedObjects.firstElement();
					this.removeObserved(entry.observed, entry.isCall);
				}
			}
			finally
			{
				Monitor.Exit(vectorLight);
			}
		}
		/// <summary>
		/// Builds a one-event call batch and marks its event as the start of a new meta event
		/// before queueing it. The cast to CallObservable expects anything removed with the call
		/// flag to be of that type; any other type makes the cast throw.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private void sendCallObservationEnded(object a)
		{
			EventVector eventVector = new EventVector();
			if (this.provider.jtapiDebugTraceEnabled())
			{
				this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("CallObservationEndedEv event to ").append(this).toString());
			}
			CallObservationEndedEvImpl.cnt();
			eventVector.addElement(new CallObservationEndedEvImpl((CallObservable)a, 100, 0, 12));
			((global::com.calranex.jtapi.EvImpl)eventVector.firstElement()).markNewMetaEvent();
			this.queueEvents(new global::com.calranex.jtapi.JtapiCallEventSet(eventVector.elements()));
		}

		/// <summary>
		/// Picks the event and set type from the object's runtime class: TerminalImpl,
		/// IntraProviderAddress or ProviderImpl. Any other type is traced and dropped, so this
		/// removal sends no event and triggers no shutdown check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private void sendObservationEnded(object a)
		{
			EventVector eventVector = new EventVector();
			object obj;
			if (a is global::com.calranex.jtapi.TerminalImpl)
			{
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("TermObservationEndedEv event to ").append(this).toString());
				}
				TermObservationEndedEvImpl.InitializeClass();
				eventVector.addElement(new TermObservationEndedEvImpl((TerminalImpl)a, 100));
				obj = new global::com.calranex.jtapi.JtapiTerminalEventSet(eventVector.elements());
			}
			else if (a is global::com.calranex.jtapi.IntraProviderAddress)
			{
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("AddrObservationEndedEv event to ").append(this).toString());
				}
				AddrObservationEndedEvImpl.ckc();
				eventVector.addElement(new AddrObservationEndedEvImpl((IntraProviderAddress)a, 100));
				obj = new global::com.calranex.jtapi.JtapiAddressEventSet(eventVector.elements());
			}
			else if (a is global::com.calranex.jtapi.ProviderImpl)
			{
				if (this.provider.jtapiDebugTraceEnabled())
				{
					this.provider.jtapiDebugTrace(new java.lang.StringBuffer().append("ProvObservationEndedEv event to ").append(this).toString());
				}
				ProvObservationEndedEvImpl.cvv();
				eventVector.addElement(new ProvObservationEndedEvImpl((ProviderImpl)a));
				obj = new global::com.calranex.jtapi.JtapiProviderEventSet(eventVector.elements());
			}
			else
			{
				this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("ObserverProxy: couldn't send observationEnded for unknown observed object ").append(a).toString());
				return;
			}
			((global::com.calranex.jtapi.EvImpl)eventVector.firstElement()).markNewMetaEvent();
			object obj2 = obj;
			global::com.calranex.jtapi.JtapiEventSet jtapiEventSet;
			if (obj != null)
			{
				jtapiEventSet = (obj2 as global::com.calranex.jtapi.JtapiEventSet);
				if (jtapiEventSet == null)
				{
					throw new global::java.lang.IncompatibleClassChangeError();
				}
			}
			else
			{
				jtapiEventSet = null;
			}
			this.queueEvents(jtapiEventSet);
		}
		/// <summary>
		/// Chooses a branch by the runtime type of the set, casts the observer to the matching
		/// observer interface and asks the set for only the events that interface family may
		/// receive. The cast throws if the observer lacks that interface. A null array means
		/// nothing to deliver, and the callback is skipped.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void deliverEvents(global::com.calranex.jtapi.JtapiEventSet a)
		{
			if (this.provider.jtapiImplDebugTraceEnabled())
			{
				this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.deliverEvents()").toString());
			}
			if (a is global::com.calranex.jtapi.JtapiCallEventSet)
			{
				javax.telephony.CallObserver callObserver = (javax.telephony.CallObserver)this.getObserver();
				global::com.calranex.jtapi.JtapiCallEventSet jtapiCallEventSet = (global::com.calranex.jtapi.JtapiCallEventSet)a;
				object[] array;
				// The tests run from the most extension interfaces to the fewest, so an observer
				// with several gets the combined events. Example: one with CallControlCallObserver
				// and MediaCallObserver but not CallCenterCallObserver fails the first two tests
				// and gets getCallCtlMediaEvents.
				if (callObserver is CallControlCallObserver && callObserver is CallCenterCallObserver && callObserver is MediaCallObserver)
				{
					array = jtapiCallEventSet.getAllEvents(false);
				}
				else if (callObserver is CallControlCallObserver && callObserver is CallCenterCallObserver)
				{
					array = jtapiCallEventSet.getCallCtlCallCenterEvents(false);
				}
				else if (callObserver is CallControlCallObserver && callObserver is MediaCallObserver)
				{
					array = jtapiCallEventSet.getCallCtlMediaEvents();
				}
				else if (callObserver is CallCenterCallObserver && callObserver is MediaCallObserver)
				{
					array = jtapiCallEventSet.getCallCenterMediaEvents();
				}
				else if (callObserver is CallControlCallObserver)
				{
					array = jtapiCallEventSet.getCallControlEvents(false);
				}
				else if (callObserver is CallCenterCallObserver)
				{
					array = jtapiCallEventSet.getCallCenterEvents(false);
				}
				else if (callObserver is MediaCallObserver)
				{
					array = jtapiCallEventSet.getMediaEvents();
				}
				else
				{
					// An observer with none of the three extension interfaces gets only the core
					// events.
					array = jtapiCallEventSet.getCoreEvents(false);
				}
				if (array != null)
				{
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]delivering to callChangedEvent").toString());
					}
					callObserver.callChangedEvent((javax.telephony.events.CallEv[])array);
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.deliverEvents() completed").toString());
					}
					// Only the first event is tested, so an observation-ended event later in a
					// batch does not trigger the shutdown check.
					if (array[0] is CallObservationEndedEv)
					{
						this.shutdownIfNothingObserved();
						return;
					}
				}
			}
			else if (a is global::com.calranex.jtapi.JtapiTerminalEventSet)
			{
				javax.telephony.TerminalObserver terminalObserver = (javax.telephony.TerminalObserver)this.getObserver();
				// Calranex extension observers get the extended event set. The flag is passed into
				// both getAllEvents and getCoreEvents.
				int num = (terminalObserver is CalranexTerminalObserver) ? 1 : 0;
				object[] array;
				// The interface test picks the method and the extension flag is set apart from it.
				// Example: an observer that is both CallControlTerminalObserver and
				// CalranexTerminalObserver gets getAllEvents(true).
				if (terminalObserver is CallControlTerminalObserver)
				{
					array = a.getAllEvents((num != 0) ? true : false);
				}
				else
				{
					array = a.getCoreEvents((num != 0) ? true : false);
				}
				if (array != null)
				{
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]delivering to terminalChangedEvent").toString());
					}
					terminalObserver.terminalChangedEvent((javax.telephony.events.TermEv[])array);
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.deliverEvents() completed").toString());
					}
					if (array[0] is TermObservationEndedEv)
					{
						this.shutdownIfNothingObserved();
						return;
					}
				}
			}
			else if (a is global::com.calranex.jtapi.JtapiAddressEventSet)
			{
				javax.telephony.AddressObserver addressObserver = (javax.telephony.AddressObserver)this.getObserver();
				// Same choice as for terminals: CallControlAddressObserver selects getAllEvents,
				// and CalranexAddressObserver sets the flag passed to whichever method is chosen.
				int num = (addressObserver is CalranexAddressObserver) ? 1 : 0;
				object[] array;
				if (addressObserver is CallControlAddressObserver)
				{
					array = a.getAllEvents((num != 0) ? true : false);
				}
				else
				{
					array = a.getCoreEvents((num != 0) ? true : false);
				}
				if (array != null)
				{
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]delivering to addressChangedEvent").toString());
					}
					addressObserver.addressChangedEvent((javax.telephony.events.AddrEv[])array);
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.deliverEvents() completed").toString());
					}
					if (array[0] is AddrObservationEndedEv)
					{
						this.shutdownIfNothingObserved();
						return;
					}
				}
			}
			else if (a is global::com.calranex.jtapi.JtapiProviderEventSet)
			{
				javax.telephony.ProviderObserver providerObserver = (javax.telephony.ProviderObserver)this.getObserver();
				// Provider observers always get getAllEvents(false), with no interface test and no
				// extension flag.
				object[] array = a.getAllEvents(false);
				if (array != null)
				{
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]delivering to providerChangedEvent").toString());
					}
					providerObserver.providerChangedEvent((javax.telephony.events.ProvEv[])array);
					if (this.provider.jtapiImplDebugTraceEnabled())
					{
						this.provider.jtapiImplDebugTrace(new java.lang.StringBuffer().append("[").append(this).append("]ObserverProxy.deliverEvents() completed").toString());
					}
					if (array[0] is ProvObservationEndedEv)
					{
						this.shutdownIfNothingObserved();
					}
				}
			}
		}

		/// <summary>
		/// noObservedObjects is changed only by removeObserved, so a proxy that has never had an
		/// entry removed never shuts down here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void shutdownIfNothingObserved()
		{
			if (this.noObservedObjects)
			{
				this.shutdown();
			}
		}

		/// <summary>
		/// Does nothing for synchronous proxies, which have no thread.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal void shutdown()
		{
			if (this.asynchronous)
			{
				this.observerThread.shutdown();
			}
		}

		/// <summary>
		/// ObserverThread reads the callback-guard setting through this before each delivery.
		/// </summary>
		internal ObserverManager getObserverManager()
		{
			return this.observerManager;
		}

		public sealed override string toString()
		{
			return this.name;
		}
		/// <summary>
		/// Cast in deliverEvents to whichever observer interface matches the event set being
		/// delivered.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object observer;

		/// <summary>
		/// Null for synchronous proxies; otherwise created and started in the constructor.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.calranex.jtapi.ObserverThread observerThread;

		/// <summary>
		/// Holds ObservedObject entries and also serves as the lock guarding them.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.calranex.cti.util.ArrayList observedObjects;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string name;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool asynchronous;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::com.calranex.jtapi.ObserverManager observerManager;

		/// <summary>
		/// True once a removal has left the list empty; shutdownIfNothingObserved stops the thread
		/// only when this is set.
		/// </summary>
		private bool noObservedObjects;

		private global::com.calranex.jtapi.ProviderImpl provider;
	}
}
