/*
 * Base for provider events. Each constructor checks that the provider is non-null, keeps it for
 * getProvider, sets the cause returned by getCalranexCause, and passes the provider to EvImpl's
 * printEvent. The two-argument form gives the base a fixed 100 and a cause of 0. The
 * three-argument form passes its number on, also with cause 0. The four-argument form passes extra
 * fixed values along with a cause that is stored here as well.
 */
namespace com.calranex.jtapi {
	public abstract class ProvEvImpl : EvImpl, com.calranex.jtapi.extensions.CalranexProvEv {
		internal ProviderImpl printEvent;
		
		static ProvEvImpl() {
		    EvImpl.ctx();
		}
		
		protected internal static void cvt() {
		}
		
		internal ProvEvImpl(string str, ProviderImpl providerimpl) : base(str, 100) {
		    Assert.preCondition(providerimpl, providerimpl != null, "provider != null", providerimpl);
		    printEvent = providerimpl;
		    calranexCause = 0;
		    ((EvImpl)this).printEvent(providerimpl);
		}
		
		internal ProvEvImpl(string str, ProviderImpl providerimpl, int i) : base(str, i) {
		    Assert.preCondition(providerimpl, providerimpl != null, "provider != null", providerimpl);
		    printEvent = providerimpl;
		    calranexCause = 0;
		    ((EvImpl)this).printEvent(providerimpl);
		}
		
		internal ProvEvImpl(string str, ProviderImpl providerimpl, int i, int j) : base(str, i, 136, 12, j) {
		    Assert.preCondition(providerimpl, providerimpl != null, "provider != null", providerimpl);
		    printEvent = providerimpl;
		    calranexCause = j;
		    ((EvImpl)this).printEvent(providerimpl);
		}
		
		/// <summary>
		/// Maps provider state 16, 17 and 18 to in-service, out-of-service and shutdown events; any
		/// other state gives null.
		/// </summary>
		internal static ProvEvImpl I(int i, ProviderImpl providerimpl) {
		    Assert.preCondition(providerimpl, providerimpl != null, "provider != null", providerimpl);
		    Assert.preCondition(providerimpl, true, "state", providerimpl);
		    switch (i)
		    {
		    case 16:
		        return new ProvInServiceEvImpl(providerimpl);
		    case 17:
		        return new ProvOutOfServiceEvImpl(providerimpl);
		    case 18:
		        return new ProvShutdownEvImpl(providerimpl);
		    default:
		        return null;
		    }
		}
		
		public javax.telephony.Provider getProvider() {
		    return printEvent;
		}
		
		public int getCalranexCause() {
		    return calranexCause;
		}
	}
}
