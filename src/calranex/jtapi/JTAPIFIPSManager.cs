/*
 * Turns an application's request for FIPS mode into either an early return, when isFIPSEnabled
 * reports it already on, or a setup pass that strips the security providers and then reports a
 * missing crypto class. Missing-class errors and JSAFE_InvalidUseException both reach callers of
 * initializeFIPS as PlatformException, so callers handle one checked exception type.
 */
namespace com.calranex.jtapi
{
	[global::IKVM.Attributes.SourceFileAttribute("CTQF")]
	public class JTAPIFIPSManager : global::java.lang.Object
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.NoClassDefFoundError" })]
		public static bool isFIPSEnabled()
		{
			// Reports the missing class by throwing NoClassDefFoundError instead of returning a
			// result; initializeFIPS relies on its outer catch to turn that into
			// PlatformException.
			throw new global::java.lang.NoClassDefFoundError("com.rsa.jsafe.crypto.CryptoJ");
		}
		
		/// <summary>
		/// Private constructor, so the class is used only through its static methods.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private JTAPIFIPSManager()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.telephony.PlatformException" })]
		public static void  initializeFIPS()
		{
			try
			{
				// The inner try handles only JSAFE_InvalidUseException; a PlatformException thrown
				// from its catch is not a NoClassDefFoundError, so the outer catch lets it pass
				// unchanged.
				try
				{
					if (isFIPSEnabled())
						return;
					global::com.calranex.services.CAPFClient.client.CAPFClientMgr.OUT.capfDebugTrace("Initializing FIPS.");
                    global::java.security.Provider[] ap = global::java.security.Security.getProviders();
                    // Walks the array by index and removes every provider whose name is not
                    // exactly SUN, so SUN is the only provider this loop keeps.
                    for (int i = 0; i < ap.Length; i++)
                    {
                        string s = ap[i].getName();
                        if (!"SUN".Equals(s))
                            global::java.security.Security.removeProvider(s);
                    }
					throw new global::java.lang.NoClassDefFoundError("com.rsa.jsafe.provider.JsafeJCE");
				}
				catch (global::com.evreren.jsafe.JSAFE_InvalidUseException)
				{
					throw new global::javax.telephony.PlatformException("Application has requested FIPS compliance, but an InvalidUseExcepton has occured.");
				}
			}
			catch (global::java.lang.NoClassDefFoundError)
			{
				throw new global::javax.telephony.PlatformException("Application has requested FIPS compliance, but the Java CLASSPATH has not been properly set. Please refer to the documentation regarding FIPS compliance.");
			}
		}
	}
}
