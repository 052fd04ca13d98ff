/*
 * Hands out CAPF client managers, choosing a FIPS or a standard implementation from a flag and
 * returning it as the CAPFClient interface. Both entry points lock the class object, like Java
 * static synchronized methods, so creation is serialized across threads.
 */
namespace com.calranex.services.CAPFClient {
    [IKVM.Attributes.SourceFileAttribute("CTQF")]
    public class CAPFClientFactory : java.lang.Object {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synchronized)]
        public static CAPFClient getCAPFClientInstance(client.CAPFServerEv capfse, bool useFips) {
            // Both overloads lock this same class object. Monitor is reentrant, so the
            // one-argument overload can call this one while already holding the lock.
            java.lang.Class classLock = ikvm.@internal.ClassLiteral<CAPFClientFactory>.Value;
            object lockObject = classLock;
            System.Threading.Monitor.Enter((object)classLock);
            try {
                object manager;
                if (useFips) {
                    manager = new client.implementation.CAPFClientMgrImplFIPS(capfse);
                } else {
                    manager = new client.implementation.CAPFClientMgrImpl(capfse);
                }
                CAPFClient result;
                // The cast checks that the chosen implementation implements CAPFClient and throws
                // IncompatibleClassChangeError if it does not.
                if (manager != null) {
                    result = manager as CAPFClient;
                    if (result == null) {
                        throw new java.lang.IncompatibleClassChangeError();
                    }
                } else {
                    result = null;
                }
                return result;
            } finally {
                System.Threading.Monitor.Exit(lockObject);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private CAPFClientFactory() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synchronized)]
        public static CAPFClient getCAPFClientInstance(client.CAPFServerEv capfse) {
            java.lang.Class classLock = ikvm.@internal.ClassLiteral<CAPFClientFactory>.Value;
            object lockObject = classLock;
            System.Threading.Monitor.Enter((object)classLock);
            try {
                // Defaults to the non-FIPS implementation.
                return getCAPFClientInstance(capfse, false);
            } finally {
                System.Threading.Monitor.Exit(lockObject);
            }
        }
    }
}
