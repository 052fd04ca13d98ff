/*
 * Serves as the abstract base for provider feature events. It adds a feature ID to the name and
 * provider that ProvEvImpl keeps, and a subclass passes that ID through this constructor.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.calranex.jtapi
{
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexProvFeatureEv" })]
	[SourceFile("CTQF")]
	public abstract class CalranexProvFeatureEvImpl : ProvEvImpl, com.calranex.jtapi.extensions.CalranexProvFeatureEv, com.calranex.jtapi.extensions.CalranexProvEv, com.calranex.jtapi.extensions.CalranexEv, javax.telephony.events.Ev, javax.telephony.events.ProvEv
	{
		// The field is internal and writable. getFeatureID returns it unless a subclass overrides
		// that method.
		internal int featureID;

		// The body is empty. Subclasses call it from their static constructors so that this
		// class's static initialisation runs first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		protected internal static void cqk()
		{
		}

		// The constructor is internal, so only types in this assembly can derive and construct.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CalranexProvFeatureEvImpl(string name, ProviderImpl providerImpl, int featureID) : base(name, providerImpl)
		{
			this.featureID = featureID;
		}

		public virtual int getFeatureID()
		{
			return this.featureID;
		}

		[HideFromJava]
		static CalranexProvFeatureEvImpl()
		{
			// Runs the ProvEvImpl static call once, when this type is first used.
			ProvEvImpl.cvt();
		}
	}
}
