/*
 * Exposes one public string constant from a sealed, otherwise empty class.
 */
using System;
namespace com.evreren.jsafe
{

    public sealed class CryptoJ : java.lang.Object
    {
        public const System.String CRYPTO_J_VERSION = "3.3";
    }
}
