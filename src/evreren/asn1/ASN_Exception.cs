/*
 * Checked exception the ASN.1 code raises on invalid input, with the constructor serialization
 * needs.
 */
using System;
using System.Runtime.Serialization;

namespace com.evreren.asn1
{
    [Serializable]
    public class ASN_Exception : java.lang.Exception
    {
        internal ASN_Exception(string s) : base(s)
        {
        }

        protected ASN_Exception(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
